using System;
using System.Runtime;
using System.Text;

namespace EvveNix {
	/// <summary>6 piece bitboards + 3 side bitboards + flags + cell array (mailbox)</summary>
	public class Pos {
		private Engine Engine;
		/// <summary>All white and black pieces</summary>
		public ulong[] Pieces;
		//	0 rook  1 knight   2 bishop   3 queen    4 king      5 pawn
		/// <summary>All white (0), black (1) and total (2) pieces</summary>
		public ulong[] Side;
		// 0 = white, 1 = black, 2 = all
		/// <summary>King square for both colors</summary>
		public int[] KingSquare;
		// 0 = white, 1 = black
		/// <summary>Castling rights, 0 = castling possible, otherwise not</summary>
		public int[][] Castle;
		// 0 = white, 1 = black; Castle[x][0] short, Castle[x][1] long | 0 = castling rights given, 1 = castling rights not given.

		/// <summary>En passant (ep) square or -1</summary>
		public int EpSquare;

		/// <summary>Side (color) to move</summary>
		public int SideToMove;

		/// <summary>Zobrist HashKey for search transposition table</summary>
		public ulong PosId;
		/// <summary>Zobrist HashKey for evaluation transposition table</summary>
		public ulong EvalId;
		/// <summary>Zobrist HashKey for pawn evaluation transposition table</summary>
		public ulong PawnId;
		/// <summary>FEN object for this position</summary>
		public PosFen Fen;

		public PosCell[] Cells;

		/// <summary>UnMakebuff to check validity of moves not to generate one for each check</summary>
		private UnMakeMoveBuff dummyUnMakeMoveBuffer = new UnMakeMoveBuff();

		// castling indices and states
		private const int SHORT = 0;
		private const int LONG = 1;
		private const int GIVEN = 0;
		private const int NOT_GIVEN = 1;

		// castling squares
		private const int WhiteKingStart = 4;
		private const int WhiteKingShort = 6;
		private const int WhiteKingLong = 2;
		private const int WhiteRookShortStart = 7;
		private const int WhiteRookShort = 5;
		private const int WhiteRookLongStart = 0;
		private const int WhiteRookLong = 3;
		private const int BlackKingStart = 60;
		private const int BlackKingShort = 62;
		private const int BlackKingLong = 58;
		private const int BlackRookShortStart = 63;
		private const int BlackRookShort = 61;
		private const int BlackRookLongStart = 56;
		private const int BlackRookLong = 59;

		// squares
		private const int B1 = 1;
		private const int C1 = 2;
		private const int D1 = 3;
		private const int E1 = 4;
		private const int F1 = 5;
		private const int G1 = 6;
		private const int A3 = 16;
		private const int H3 = 23;
		private const int A6 = 40;
		private const int H6 = 47;
		private const int B8 = 57;
		private const int C8 = 58;
		private const int D8 = 59;
		private const int E8 = 60;
		private const int F8 = 61;
		private const int G8 = 62;

		// ranks
		private const int R3 = 2;
		private const int R8 = 7;

		/// <summary>Constructor</summary>
		public Pos(Engine eng) {
			Engine = eng;
			Pieces = new ulong[6];
			Side = new ulong[3];
			KingSquare = new int[2];
			Castle = new int[2][];
			for(int c = 0; c < Castle.Length; c++) {
				Castle[c] = new int[2];
				// Castling starts as not given; LoadFen below sets the real rights.
				Castle[c][SHORT] = NOT_GIVEN;
				Castle[c][LONG] = NOT_GIVEN;
			}
			Cells = new PosCell[64];
			for(int i = 0; i < 64; i++) {
				Cells[i] = new PosCell();
			}
			LoadFen(Const.InitialFen);
		}
		/// <summary>Calculate position ID (Zobrist HashKey) from Pos() members</summary>
		public ulong CalcPosId() {
			ulong posId = 0UL;
			for (int sq = 0; sq < 64; sq++) {
				if (Cells[sq].Piece != Piece.NONE) {     // no piece -> no posId update
					posId ^= HashKey.PieceSquare[Cells[sq].Color][Cells[sq].Piece][sq];
				}
			}
			// Only ep squares on ranks 3 and 6 (16..23 and 40..47) contribute; -1 adds no key.
			if (EpSquare >= A3 && EpSquare <= H3) {
				posId ^= HashKey.EpA3H3[EpSquare - A3];
			} else if (EpSquare >= A6 && EpSquare <= H6) {
				posId ^= HashKey.EpA6H6[EpSquare - A6];
			}
			posId ^= HashKey.WhiteShortCastle[Castle[Color.WHITE][SHORT]];
			posId ^= HashKey.WhiteLongCastle[Castle[Color.WHITE][LONG]];
			posId ^= HashKey.BlackShortCastle[Castle[Color.BLACK][SHORT]];
			posId ^= HashKey.BlackLongCastle[Castle[Color.BLACK][LONG]];
			if (SideToMove == Color.WHITE) {
				posId ^= HashKey.WhitesTurn;
			}
			return posId;
		}
		/// <summary>Calculate evaluation ID (Zobrist HashKey) from Pos() members</summary>
		public ulong CalcEvalId() {
			ulong evalId;
			// evaluation ID
			// PosID from scratch, because we haven't done Make/UnMakeMove yet
			evalId = CalcPosId();
			// strip the white-to-move bit, because the evaluation ID does not depend on the side to move
			if (SideToMove == Color.WHITE) {
				evalId ^= HashKey.WhitesTurn;
			}
			return evalId;
		}
		/// <summary>Calculate pawn ID (Zobrist HashKey) from Pos() members</summary>
		public ulong CalcPawnId() {
			ulong pawnId = 0UL;
			for (int sq = 0; sq < 64; sq++) {
				// Pawns are hashed with the same piece-square keys as PosId, plus the ep square,
				// but no castling or side keys.
				if(Cells[sq].Piece == Piece.PAWN) {
					pawnId ^= HashKey.PieceSquare[Cells[sq].Color][Cells[sq].Piece][sq];
				}
			}
			if (EpSquare >= A3 && EpSquare <= H3) {
				pawnId ^= HashKey.EpA3H3[EpSquare - A3];
			} else if (EpSquare >= A6 && EpSquare <= H6) {
				pawnId ^= HashKey.EpA6H6[EpSquare - A6];
			}
			return pawnId;
		}
		/// <summary>
		/// Function for evaluation function. The material of the given color is calculated for the given stage
		/// and returned as a single int value.
		/// </summary>
		public int CalcMaterial(int color, int stage) {
			int material =
				(Pieces[Piece.ROOK] & Side[color]).Count() 		* Piece.RookValue[stage]	+ 	// Rook
				(Pieces[Piece.KNIGHT] & Side[color]).Count() 	* Piece.KnightValue[stage]	+ 	// Knight
				(Pieces[Piece.BISHOP] & Side[color]).Count() 	* Piece.BishopValue[stage]	+ 	// Bishop
				(Pieces[Piece.QUEEN] & Side[color]).Count()		* Piece.QueenValue[stage]	+ 	// Queen
				(Pieces[Piece.PAWN] & Side[color]).Count()		* Piece.PawnValue[stage];		// Pawn
			return material;
		}
		/// <summary>
		/// Function for evaluation function. The piece square value is calculated for each piece of the given color
		/// for the given stage and returned as a single int value.
		/// </summary>
		public int CalcPieceSquare(int color, int stage) {
			int pcSqVal = 0;
			for (int sq = 0; sq < 64; sq++) {
				if (Cells[sq].Color == color) {
					pcSqVal += Eval.ReadPcSqValue(color, Cells[sq].Piece, stage, sq);
				}
			}
			return pcSqVal;
		}
		/// <summary>Clear the position to zero by erasing all BBs, setting -1 to king square, and setting the mailbox</summary>
		private void clear() {
			for (int i = 0; i < Pieces.Length; i++) {
				Pieces[i] = 0UL;
			}
			for (int i = 0; i < Side.Length; i++) {
				Side[i] = 0UL;
			}
			for(int i = 0; i < KingSquare.Length; i++) {
				KingSquare[i] = -1;
			}
			for(int s = 0; s < 64; s++) {
				Cells[s].Piece = Piece.NONE;
				Cells[s].Color = Color.NONE;
			}
		}
		/// <summary>Load the pure board string</summary>
		private void loadBoardStr(string boardStr) {
			// Each digit is expanded to that many '#' so every square is one character and the
			// string reads from a8 to h1; a board shorter than 64 squares would overrun the index.
			boardStr = boardStr.Replace("/", "");
			boardStr = boardStr.Replace("1", "#");
			boardStr = boardStr.Replace("2", "##");
			boardStr = boardStr.Replace("3", "###");
			boardStr = boardStr.Replace("4", "####");
			boardStr = boardStr.Replace("5", "#####");
			boardStr = boardStr.Replace("6", "######");
			boardStr = boardStr.Replace("7", "#######");
			boardStr = boardStr.Replace("8", "########");
			for (int i = 0; i < 64; i++) {
				if (boardStr[i] != '#') {           // ('1' => '#', no piece )
					// FEN lists rank 8 first, so index i maps to square (7 - i/8)*8 + i%8, e.g. i
					// = 0 gives 56 (a8) and i = 63 gives 7 (h1).
					int sq = ((7 - i / 8) * 8 + i % 8);
					// The piece letter order matches the piece indices: 0 rook, 1 knight, 2
					// bishop, 3 queen, 4 king, 5 pawn.
					int p = "RNBQKP".IndexOf(boardStr[i]);
					if (p > -1) {                   // Piece found? (p == -1 if not found)
						putPiece(Color.WHITE, p, sq);
					} else {
						p = "rnbqkp".IndexOf(boardStr[i]);
						if (p > -1) {               // Piece found? (p == -1 if not found)
							putPiece(Color.BLACK, p, sq);
						}
					}
				}
			}
		}
		/// <summary>Load a generic FEN string even if it is the reduced form without move counter (like in EPD). Parent of both functions.</summary>
		public void LoadFen(string fenStr) {
			string fenStrOrg = fenStr;
			// check for comment
			int i = fenStr.IndexOf(";");
			if (i > -1) {
				fenStr = fenStr.Substring(0, i);            // if comment delete it
			}
			// check for best move
			i = fenStr.IndexOf("bm");
			string bestMoveStr;
			if (i > -1) {
				// Skips "bm" and the following space; the rest is a space-separated list of SAN
				// moves.
				bestMoveStr = fenStr.Substring(i + 3);
				fenStr = fenStr.Substring(0, i);
			} else {
				bestMoveStr = "";
			}
			// separate board and flags
			i = fenStr.IndexOf(" ");
			string boardStr, flagStr;
			if (i > -1) {
				boardStr = fenStr.Substring(0, i);
				flagStr = fenStr.Substring(i + 1);
			} else {
				boardStr = fenStr;
				flagStr = "";
			}
			clear();                                        // clear BBs, flags and mailbox
			loadBoardStr(boardStr);                         // read only the string of the board
			loadFlagsStr(flagStr);                          // read only the string, where color to move, castling & ep are set
			// Keys are computed from scratch after the board and flags are set, because putPiece
			// was called without key updates.
			PosId = CalcPosId();
			EvalId = CalcEvalId();
			PawnId = CalcPawnId();
			Fen = new PosFen();
			Fen.FenString = fenStrOrg;
			// best move does not always make sense in combination with the FEN string, therefore this code is put behind the
			// board setup function, because we need the side.
			if (bestMoveStr != "") {
				string[] sanBestMoves = bestMoveStr.Split(' ');
				Fen.BestMoves = new int[sanBestMoves.Length];
				for (int sml = 0; sml < sanBestMoves.Length; sml++) {
					Fen.BestMoves[sml] = this.StrToMove(SideToMove, sanBestMoves[sml]);
				}
			}
		}
		/// <summary>Extract the en passant square from the flags string</summary>
		private int extractEpSquare(string str) {
			// The whole flag string is searched, so the first matching square name found in it is
			// used; this name-search also means a stray match elsewhere in the flags would be
			// taken as the ep square.
			if (str.IndexOf("a3") > -1) { return 16; }
			if (str.IndexOf("b3") > -1) { return 17; }
			if (str.IndexOf("c3") > -1) { return 18; }
			if (str.IndexOf("d3") > -1) { return 19; }
			if (str.IndexOf("e3") > -1) { return 20; }
			if (str.IndexOf("f3") > -1) { return 21; }
			if (str.IndexOf("g3") > -1) { return 22; }
			if (str.IndexOf("h3") > -1) { return 23; }
			if (str.IndexOf("a6") > -1) { return 40; }
			if (str.IndexOf("b6") > -1) { return 41; }
			if (str.IndexOf("c6") > -1) { return 42; }
			if (str.IndexOf("d6") > -1) { return 43; }
			if (str.IndexOf("e6") > -1) { return 44; }
			if (str.IndexOf("f6") > -1) { return 45; }
			if (str.IndexOf("g6") > -1) { return 46; }
			if (str.IndexOf("h6") > -1) { return 47; }
			return -1;
		}
		/// <summary>Load only the flags string</summary>
		private void loadFlagsStr(string str) {
			EpSquare = extractEpSquare(str);
			// Any 'w' in the flags selects white; an empty flag string gives black to move.
			if (str.IndexOf("w") > -1) {
				SideToMove = Color.WHITE;
			} else {
				SideToMove = Color.BLACK;
			}
			// Castling letters are case sensitive: upper case is white, lower case black; a
			// missing letter means no right.
			if (str.IndexOf("K") > -1) {
				Castle[Color.WHITE][SHORT] = GIVEN;
			} else {
				Castle[Color.WHITE][SHORT] = NOT_GIVEN;
			}
			if (str.IndexOf("Q") > -1) {
				Castle[Color.WHITE][LONG] = GIVEN;
			} else {
				Castle[Color.WHITE][LONG] = NOT_GIVEN;
			}
			if (str.IndexOf("k") > -1) {
				Castle[Color.BLACK][SHORT] = GIVEN;
			} else {
				Castle[Color.BLACK][SHORT] = NOT_GIVEN;
			}
			if (str.IndexOf("q") > -1) {
				Castle[Color.BLACK][LONG] = GIVEN;
			} else {
				Castle[Color.BLACK][LONG] = NOT_GIVEN;
			}
		}
		/// <summary>Extract a int move from a string in SAN (Standard Algebraic Notation)</summary>
		private int StrToMove(int color, string bestMoveStr) {
			// step 1: separate string into pieces
			string moveStr = bestMoveStr;
			moveStr = moveStr.Replace("x", "");
			moveStr = moveStr.Replace("X", "");
			moveStr = moveStr.Replace("+", "");
			moveStr = moveStr.Replace("=", "");
			moveStr = moveStr.Replace("#", "");
			// Capture, check, '=' and mate signs are stripped first so only piece, origin hint,
			// square and promotion remain, e.g. "exd8=Q+" becomes "ed8Q".
			// Castling is read as the king's move to its castling square, e.g. "O-O" for white as "Kg1".
			if (moveStr.StartsWith("O-O")) {
				moveStr = (moveStr == "O-O-O" ? "Kc" : "Kg") + (color == Color.WHITE ? "1" : "8");
			}
			char curChar = moveStr[0];
			int p = "RNBQKP".IndexOf(curChar);
			int fromPiece;
			if (p > -1) {                   // Piece found? (p == -1 if not found)
				fromPiece = p;
				moveStr = moveStr.Substring(1);
			} else {
				fromPiece = Piece.PAWN;
			}
			// A trailing R, N, B or Q is taken as the promotion piece before the target square is
			// read off the last two characters.
			curChar = moveStr[moveStr.Length - 1];
			p = "RNBQ".IndexOf(curChar);
			int prom;
			if (p > -1) {
				prom = p;
				moveStr = moveStr.Substring(0, moveStr.Length - 1);
			} else {
				prom = Piece.NONE;
			}
			int to = Square.ToSquare(moveStr.Substring(moveStr.Length - 2));
			moveStr = moveStr.Substring(0, moveStr.Length - 2);
			int capPiece;
			// A pawn move onto the ep square is assumed to capture a pawn, matching how
			// pawnCaptureMoves encodes en passant.
			if (to == EpSquare && fromPiece == Piece.PAWN) {
				capPiece = Piece.PAWN;
			} else {
				capPiece = Cells[to].Piece;
			}
			// step 2: generate all valid moves
			MoveList validMoves = new MoveList();
			AllValidMoves(color, validMoves);
			int from = -1;
			for (int i = 0; i < validMoves.Length; ++i) {
				int mv = validMoves.Moves[i];
				if (mv.Piece() == fromPiece && mv.To() == to && mv.Captured() == capPiece && mv.Promoted() == prom) {
					// Without an origin hint the first legal match wins; with one, only its first
					// character is compared against file or rank.
					if (moveStr == "") {
						from = mv.From();
						break;
					}
					char s = Square.Name(mv.From())[0];
					char r = (Rank.ToRank(mv.From()) + 1).ToString()[0];
					if (moveStr[0] == s || moveStr[0] == r) {
						from = mv.From();
						break;
					}
				}
			}
			// If no legal move matches, from stays -1 and is still packed into the returned move.
			return IntExtention.CreateMove(fromPiece, from, to, capPiece, prom);
		}
		/// <summary>Put a new piece on the mailbox and bitboard, pcColor = color of the piece, pcSquare = square where to put it</summary>
		private void putPiece(int color, int piece, int square, bool updateKeys = false) {
			Cells[square].Piece = piece;
			Cells[square].Color = color;
			Pieces[piece].SetBit(square);
			Side[color].SetBit(square);
			// Side[BOTH] is rebuilt after every change so occupancy never falls out of step with
			// the color boards.
			Side[Color.BOTH] = Side[Color.WHITE] | Side[Color.BLACK];
			if (piece == Piece.KING) {
				KingSquare[color] = square;
			}
			// Only PosId and PawnId are toggled here; EvalId is recomputed from PosId at the end
			// of MakeMove.
			if (updateKeys) {
				PosId ^= HashKey.PieceSquare[color][piece][square];
				if (piece == Piece.PAWN) {
					PawnId ^= HashKey.PieceSquare[color][piece][square];
				}
			}
		}
		/// <summary>Remove a piece from bitboard and mailbox</summary>
		private void removePiece(int color, int piece, int square, bool updateKeys = false) {
			Cells[square].Piece = Piece.NONE;
			Cells[square].Color = Color.NONE;
			Pieces[piece].ClearBit(square);
			Side[color].ClearBit(square);
			Side[Color.BOTH] = Side[Color.WHITE] | Side[Color.BLACK];
			if (piece == Piece.KING) {
				KingSquare[color] = -1;
			}
			if (updateKeys) {
				PosId ^= HashKey.PieceSquare[color][piece][square];
				if (piece == Piece.PAWN) {
					PawnId ^= HashKey.PieceSquare[color][piece][square];
				}
			}
		}
		/// <summary>Check if a square is attacked by some color</summary>
		public bool IsSquareAttackedBy(int color, int square) {
			// first check if patterns overlap with opponent pieces, if yes, we need to check using the attack maps
			// this is needed mainly for the king move and moving into check check
			if ((Mask.KnightAttacksFrom[square] & Pieces[Piece.KNIGHT] & Side[color]) != 0UL) {
				return true;
			}
			// A pawn of color attacks square if a pawn of the other color standing on square would
			// attack that pawn, so the opposite color's pattern is looked up.
			if ((Mask.PawnAttacksFrom[color ^ 1][square] & Pieces[Piece.PAWN] & Side[color]) != 0UL) {
				return true;
			}
			// Queens are tested with both the rook and the bishop rays; sliders are blocked by all
			// pieces in Side[BOTH].
			if ((AttackMap.RookAttacksFrom(square, Side[Color.BOTH]) & (Pieces[Piece.QUEEN] | Pieces[Piece.ROOK]) & Side[color]) != 0UL) {
				return true;
			}
			if ((AttackMap.BishopAttacksFrom(square, Side[Color.BOTH]) & (Pieces[Piece.QUEEN] | Pieces[Piece.BISHOP]) & Side[color]) != 0UL) {
				return true;
			}
			if ((Mask.KingAttacksFrom[square] & Pieces[Piece.KING] & Side[color]) != 0UL) {
				return true;
			}
			return false;
		}
		/// <summary>Check if a color is in check</summary>
		public bool InCheck(int color) {
			return IsSquareAttackedBy(color ^ 1, KingSquare[color]);
		}
		/// <summary>Check if a move is valid</summary>
		public bool MoveIsValid(int color, int move) {
			// Uses a shared buffer, so this method is not reentrant; MakeMove already undoes an
			// illegal move itself, so only a legal one needs UnMakeMove here.
			if (MakeMove(color, move, dummyUnMakeMoveBuffer)) {
				UnMakeMove(color, move, dummyUnMakeMoveBuffer);
				return true;
			}
			return false;
		}
		/// <summary>Check if a move gives check</summary>
		public bool MoveGivesCheck(int color, int move) {
			bool gives = false;
			if (MakeMove(color, move, dummyUnMakeMoveBuffer)) {
				gives = InCheck(color ^ 1);
				UnMakeMove(color, move, dummyUnMakeMoveBuffer);
			}
			return gives;
		}
		/// <summary>Check if there are only kings and pawns remaining (no pieces), needed for static null move in pruning</summary>
		public bool KingIsAlone() {
			// True when nothing but pawns and kings remain for either side.
			return (Pieces[Piece.PAWN] | Pieces[Piece.KING]) == Side[Color.BOTH];
		}
		/// <summary>Make a move on bitboards and mailbox. Returns false (and takes the move back) if the moving side is left in check</summary>
		public bool MakeMove(int color, int move, UnMakeMoveBuff unMakeBuff) {
			int piece = move.Piece();
			int fromSquare = move.From();
			int toSquare = move.To();
			int captPiece = move.Captured();
			int promPiece = move.Promoted();
			// save old castle rights, ep square and hash keys to buffer
			unMakeBuff.PosId = PosId;
			unMakeBuff.EvalId = EvalId;
			unMakeBuff.PawnId = PawnId;
			unMakeBuff.EpSquare = EpSquare;
			unMakeBuff.SideToMove = SideToMove;
			unMakeBuff.Castle[Color.WHITE][SHORT] = Castle[Color.WHITE][SHORT];
			unMakeBuff.Castle[Color.WHITE][LONG] = Castle[Color.WHITE][LONG];
			unMakeBuff.Castle[Color.BLACK][SHORT] = Castle[Color.BLACK][SHORT];
			unMakeBuff.Castle[Color.BLACK][LONG] = Castle[Color.BLACK][LONG];
			// 1) remove piece from the target square (if a capture)
			if (captPiece != Piece.NONE) {
				int captSquare;
				if (captPiece == Piece.PAWN) {
					// An en passant capture lands on the empty ep square; the captured pawn sits
					// one rank behind it from the mover's view, e.g. white takes on 44 (e6) and
					// removes the pawn on 36 (e5).
					if (toSquare == EpSquare) {
						captSquare = (color == Color.WHITE) ? toSquare - 8 : toSquare + 8;
					} else {
						captSquare = toSquare;
					}
				} else {
					captSquare = toSquare;
				}
				int captColor = color ^ 1;
				removePiece(captColor, captPiece, captSquare, true);
			}
			// 2) remove piece from the from square
			removePiece(color, piece, fromSquare, true);
			// 3) put the piece on the target square, or if promoted put promoted piece there
			int placedPiece;
			if (promPiece != Piece.NONE) {
				placedPiece = promPiece;
			} else {
				placedPiece = piece;
			}
			this.putPiece(color, placedPiece, toSquare, true);
			// Move rook on castling, remove castling rights
			if (piece == Piece.KING) {
				if (fromSquare == WhiteKingStart && toSquare == WhiteKingShort) {
					removePiece(Color.WHITE, Piece.ROOK, WhiteRookShortStart, true);
					putPiece(Color.WHITE, Piece.ROOK, WhiteRookShort, true);
					// Value 2 marks castling as performed; it differs from 1 (right lost) so the
					// hash index changes and the two states get distinct keys. HashKey castle
					// tables must therefore hold at least three entries.
					Castle[Color.WHITE][SHORT] = 2;
					Castle[Color.WHITE][LONG] = NOT_GIVEN;
				} else if (fromSquare == WhiteKingStart && toSquare == WhiteKingLong) {
					removePiece(Color.WHITE, Piece.ROOK, WhiteRookLongStart, true);
					putPiece(Color.WHITE, Piece.ROOK, WhiteRookLong, true);
					Castle[Color.WHITE][LONG] = 2;
					Castle[Color.WHITE][SHORT] = NOT_GIVEN;
				} else if (fromSquare == BlackKingStart && toSquare == BlackKingShort) {
					removePiece(Color.BLACK, Piece.ROOK, BlackRookShortStart, true);
					putPiece(Color.BLACK, Piece.ROOK, BlackRookShort, true);
					Castle[Color.BLACK][SHORT] = 2;
					Castle[Color.BLACK][LONG] = NOT_GIVEN;
				} else if (fromSquare == BlackKingStart && toSquare == BlackKingLong) {
					removePiece(Color.BLACK, Piece.ROOK, BlackRookLongStart, true);
					putPiece(Color.BLACK, Piece.ROOK, BlackRookLong, true);
					Castle[Color.BLACK][LONG] = 2;
					Castle[Color.BLACK][SHORT] = NOT_GIVEN;
				}
			}
			// 5a) Move from/to H1
			if (Castle[Color.WHITE][SHORT] == GIVEN && (fromSquare == WhiteKingStart || fromSquare == WhiteRookShortStart || toSquare == WhiteRookShortStart)) {
				Castle[Color.WHITE][SHORT] = NOT_GIVEN;
			}
			// 5b) Move from/to A1
			if (Castle[Color.WHITE][LONG] == GIVEN && (fromSquare == WhiteKingStart || fromSquare == WhiteRookLongStart || toSquare == WhiteRookLongStart)) {
				Castle[Color.WHITE][LONG] = NOT_GIVEN;
			}
			// 5c) Move from/to H8
			if (Castle[Color.BLACK][SHORT] == GIVEN && (fromSquare == BlackKingStart || fromSquare == BlackRookShortStart || toSquare == BlackRookShortStart)) {
				Castle[Color.BLACK][SHORT] = NOT_GIVEN;
			}
			// 5d) Move from/to A8
			if (Castle[Color.BLACK][LONG] == GIVEN && (fromSquare == BlackKingStart || fromSquare == BlackRookLongStart || toSquare == BlackRookLongStart)) {
				Castle[Color.BLACK][LONG] = NOT_GIVEN;
			}
			// update Zobrist IDs
			PosId ^= HashKey.WhiteShortCastle[unMakeBuff.Castle[Color.WHITE][SHORT]] ^ HashKey.WhiteShortCastle[Castle[Color.WHITE][SHORT]];
			PosId ^= HashKey.WhiteLongCastle[unMakeBuff.Castle[Color.WHITE][LONG]]   ^ HashKey.WhiteLongCastle[Castle[Color.WHITE][LONG]];
			PosId ^= HashKey.BlackShortCastle[unMakeBuff.Castle[Color.BLACK][SHORT]] ^ HashKey.BlackShortCastle[Castle[Color.BLACK][SHORT]];
			PosId ^= HashKey.BlackLongCastle[unMakeBuff.Castle[Color.BLACK][LONG]]   ^ HashKey.BlackLongCastle[Castle[Color.BLACK][LONG]];
			// 6) Unset last ep capture square
			EpSquare = -1;
			// 7) if it was a pawn move and 2 square double step
			if (piece == Piece.PAWN) {
				// A double step is a from-to difference of exactly 16; the ep square is the one
				// skipped, e.g. 12 to 28 gives 20 (e3).
				if (toSquare - fromSquare == 16) {
					EpSquare = toSquare - 8;
				} else if (toSquare - fromSquare == -16) {
					EpSquare = toSquare + 8;
				}
			}
			// 10) change PosId for ep square for Zobrist ID ...
			if (unMakeBuff.EpSquare >= A3 && unMakeBuff.EpSquare <= H3) {
				PosId ^= HashKey.EpA3H3[unMakeBuff.EpSquare - A3];
				PawnId ^= HashKey.EpA3H3[unMakeBuff.EpSquare - A3];
			} else if (unMakeBuff.EpSquare >= A6 && unMakeBuff.EpSquare <= H6) {
				PosId ^= HashKey.EpA6H6[unMakeBuff.EpSquare - A6];
				PawnId ^= HashKey.EpA6H6[unMakeBuff.EpSquare - A6];
			}
			if (EpSquare >= A3 && EpSquare <= H3) {
				PosId ^= HashKey.EpA3H3[EpSquare - A3];
				PawnId ^= HashKey.EpA3H3[EpSquare - A3];
			} else if (EpSquare >= A6 && EpSquare <= H6) {
				PosId ^= HashKey.EpA6H6[EpSquare - A6];
				PawnId ^= HashKey.EpA6H6[EpSquare - A6];
			}
			// 11) Side to move
			PosId ^= HashKey.WhitesTurn;
			SideToMove = color ^ 1;
			// EvalId is derived from PosId with the white-to-move key stripped, so it matches
			// CalcEvalId for the same board without a full recalculation.
			EvalId = PosId;
			// evaluation id not knowing who is on the move
			if (SideToMove == Color.WHITE) {
				EvalId ^= HashKey.WhitesTurn;
			}
			// 12) Check if color that just moved put themself in check, revert to old board if true
			if (InCheck(color)) {
				// An illegal move is taken back here, so a false return leaves the position
				// exactly as before and the caller must not call UnMakeMove again.
				UnMakeMove(color, move, unMakeBuff);
				return false;
			}

			return true;
		}
		/// <summary>Make the move as it was never made using the previously made move and the unMakeBuffer.</summary>
		public void UnMakeMove(int color, int move, UnMakeMoveBuff unMakeBuff) {
			// NOTE: WE BUILD THIS POSITION FROM DESTINATION TO SOURCE NOT FROM SOURCE TO DESTINATION !
			// 0) Recover from unMakeBuffer
			int piece = move.Piece();
			int fromSquare = move.From();
			int toSquare = move.To();
			int captPiece = move.Captured();
			int promPiece = move.Promoted();
			// recover old posId, pawnId, ep square and castle rights from buffer
			PosId = unMakeBuff.PosId;
			EvalId = unMakeBuff.EvalId;
			PawnId = unMakeBuff.PawnId;
			EpSquare = unMakeBuff.EpSquare;
			SideToMove = unMakeBuff.SideToMove;
			Castle[Color.WHITE][SHORT] = unMakeBuff.Castle[Color.WHITE][SHORT];
			Castle[Color.WHITE][LONG] = unMakeBuff.Castle[Color.WHITE][LONG];
			Castle[Color.BLACK][SHORT] = unMakeBuff.Castle[Color.BLACK][SHORT];
			Castle[Color.BLACK][LONG] = unMakeBuff.Castle[Color.BLACK][LONG];
			// reverse everything from step 3
			int placedPiece;
			if (promPiece != Piece.NONE) {
				placedPiece = promPiece;
			} else {
				placedPiece = piece;
			}
			// The promoted piece is removed from the target square and the pawn is put back, so a
			// promotion reverses cleanly from the move alone.
			removePiece(color, placedPiece, toSquare);
			this.putPiece(color, piece, fromSquare);
			// reverse everything from step 1: put back the captured piece
			if (captPiece != Piece.NONE) {
				int captSquare;
				if (captPiece == Piece.PAWN) {
					// EpSquare has already been restored from the buffer above, so this test sees
					// the same ep square MakeMove saw; restoring it later would misplace an en
					// passant pawn.
					if (toSquare == EpSquare) {
						captSquare = (color == Color.WHITE) ? toSquare - 8 : toSquare + 8;
					} else {
						captSquare = toSquare;
					}
				} else {
					captSquare = toSquare;
				}
				int captColor = color ^ 1;
				this.putPiece(captColor, captPiece, captSquare);
			}
			// Move rook on castling back to their original square
			if (piece == Piece.KING) {
				if (fromSquare == WhiteKingStart && toSquare == WhiteKingShort) {
					removePiece(Color.WHITE, Piece.ROOK, WhiteRookShort);
					putPiece(Color.WHITE, Piece.ROOK, WhiteRookShortStart);
					return;
				} else if (fromSquare == WhiteKingStart && toSquare == WhiteKingLong) {
					removePiece(Color.WHITE, Piece.ROOK, WhiteRookLong);
					putPiece(Color.WHITE, Piece.ROOK, WhiteRookLongStart);
					return;
				} else if (fromSquare == BlackKingStart && toSquare == BlackKingShort) {
					removePiece(Color.BLACK, Piece.ROOK, BlackRookShort);
					putPiece(Color.BLACK, Piece.ROOK, BlackRookShortStart);
					return;
				} else if (fromSquare == BlackKingStart && toSquare == BlackKingLong) {
					removePiece(Color.BLACK, Piece.ROOK, BlackRookLong);
					putPiece(Color.BLACK, Piece.ROOK, BlackRookLongStart);
					return;
				}
			}
		}
		/// <summary>Make the move as it was a nullmove</summary>
		public void MakeNullMove(int color, UnMakeNullMoveBuff unMakeBuff) {
			// save old hash keys, ep square and side to move to buffer
			unMakeBuff.PosId = PosId;
			unMakeBuff.PawnId = PawnId;
			unMakeBuff.EpSquare = EpSquare;
			unMakeBuff.SideToMove = SideToMove;
			// set side
			SideToMove = color ^ 1;
			// set zobrist
			PosId ^= HashKey.WhitesTurn;
			// A null move drops any ep square, since the capture right lapses once a turn passes.
			if(EpSquare >= A3 && EpSquare <= H3) {
				PosId  ^= HashKey.EpA3H3[EpSquare - A3];
				PawnId ^= HashKey.EpA3H3[EpSquare - A3];
				EpSquare = -1;
			}
			else if (EpSquare >= A6 && EpSquare <= H6) {
				PosId ^= HashKey.EpA6H6[EpSquare - A6];
				PawnId ^= HashKey.EpA6H6[EpSquare - A6];
				EpSquare = -1;
			}
		}
		/// <summary>Take back nullmove</summary>
		public void UnMakeNullMove(UnMakeNullMoveBuff unMakeBuff) {
			// recover old posId, pawnId, ep square and side to move from buffer
			PosId = unMakeBuff.PosId;
			PawnId = unMakeBuff.PawnId;
			EpSquare = unMakeBuff.EpSquare;
			SideToMove = unMakeBuff.SideToMove;
		}
		private void rookCaptureMoves(int color, MoveList moveList) {
			int oppColor = color ^ 1;
			ulong rook = Pieces[Piece.ROOK] & Side[color];
			while (rook != 0UL) {
				int from = rook.PopBit();
				ulong targetSquares = AttackMap.RookAttacksFrom(from, Side[Color.BOTH]) & Side[oppColor];
				while (targetSquares != 0UL) {
					int to = targetSquares.PopBit();
					moveList.Append(Piece.ROOK, from, to, Cells[to].Piece, Piece.NONE);
				}
			}
		}
		private void knightCaptureMoves(int color, MoveList moveList) {
			int oppColor = color ^ 1;
			ulong knight = Pieces[Piece.KNIGHT] & Side[color];
			while (knight != 0UL) {
				int from = knight.PopBit();
				ulong targetSquares = Mask.KnightAttacksFrom[from] & Side[oppColor];
				while (targetSquares != 0UL) {
					int to = targetSquares.PopBit();
					moveList.Append(Piece.KNIGHT, from, to, Cells[to].Piece, Piece.NONE);
				}
			}
		}
		private void bishopCaptureMoves(int color, MoveList moveList) {
			int oppColor = color ^ 1;
			ulong bishop = Pieces[Piece.BISHOP] & Side[color];
			while (bishop != 0UL) {
				int from = bishop.PopBit();
				ulong targetSquares = AttackMap.BishopAttacksFrom(from, Side[Color.BOTH]) & Side[oppColor];
				while (targetSquares != 0UL) {
					int to = targetSquares.PopBit();
					moveList.Append(Piece.BISHOP, from, to, Cells[to].Piece, Piece.NONE);
				}
			}
		}
		private void queenCaptureMoves(int color, MoveList moveList) {
			int oppColor = color ^ 1;
			ulong queen = Pieces[Piece.QUEEN] & Side[color];
			while (queen != 0UL) {
				int from = queen.PopBit();
				ulong targetSquares = AttackMap.QueenAttacksFrom(from, Side[Color.BOTH]) & Side[oppColor];
				while (targetSquares != 0UL) {
					int to = targetSquares.PopBit();
					moveList.Append(Piece.QUEEN, from, to, Cells[to].Piece, Piece.NONE);
				}
			}
		}
		private void kingCaptureMoves(int color, MoveList moveList) {
			int oppColor = color ^ 1;
			ulong king = Pieces[Piece.KING] & Side[color];
			while (king != 0UL) {
				int from = king.PopBit();
				ulong targetSquares = Mask.KingAttacksFrom[from] & Side[oppColor];
				while (targetSquares != 0UL) {
					int to = targetSquares.PopBit();
					moveList.Append(Piece.KING, from, to, Cells[to].Piece, Piece.NONE);
				}
			}
		}
		private void pawnCaptureMoves(int color, MoveList moveList) {
			int oppColor = color ^ 1;
			ulong pawn = Pieces[Piece.PAWN] & Side[color];
			while (pawn != 0UL) {
				int from = pawn.PopBit();
				ulong targetSquares = Mask.PawnAttacksFrom[color][from] & Side[oppColor];
				while (targetSquares != 0UL) {
					int to = targetSquares.PopBit();
					// Captures onto the last rank are skipped here because pawnPromotionMoves
					// emits them with each promotion piece.
					if (Rank.ToRank_Rel(color, Rank.ToRank(to)) != R8) {
						moveList.Append(Piece.PAWN, from, to, Cells[to].Piece, Piece.NONE);
					}
				}
			}
			if (EpSquare != -1) {
				// Pawns that could take en passant are found by looking back from the ep square
				// with the opponent's pawn pattern, as in IsSquareAttackedBy.
				pawn = Mask.PawnAttacksFrom[oppColor][EpSquare] & Pieces[Piece.PAWN] & Side[color];
				while (pawn != 0UL) {
					int from = pawn.PopBit();
					// add as a capture move even though we don't know the true captured square
					moveList.Append(Piece.PAWN, from, EpSquare, Piece.PAWN, Piece.NONE);
				}
			}
		}
		private void pawnPromotionMoves(int color, MoveList moveList) {
			int oppColor = color ^ 1;
			ulong pawn = Pieces[Piece.PAWN] & Side[color];
			ulong targetSquares;
			while (pawn != 0UL) {
				int from = pawn.PopBit();
				targetSquares = Mask.PawnAttacksFrom[color][from] & Side[oppColor];
				while (targetSquares != 0UL) {
					int to = targetSquares.PopBit();
					if (Rank.ToRank_Rel(color, Rank.ToRank(to)) == R8) {
						moveList.Append(Piece.PAWN, from, to, Cells[to].Piece, Piece.ROOK);
						moveList.Append(Piece.PAWN, from, to, Cells[to].Piece, Piece.KNIGHT);
						moveList.Append(Piece.PAWN, from, to, Cells[to].Piece, Piece.BISHOP);
						moveList.Append(Piece.PAWN, from, to, Cells[to].Piece, Piece.QUEEN);
					}
				}
			}
			// dir steps back from the target square to the pawn's origin: one square down for
			// white, up for black.
			int dir = (color == Color.WHITE) ? -8 : 8;
			ulong emptySquares = ~Side[Color.BOTH];
			// Shift_Rel moves the pawns one rank forward relative to color; only empty target
			// squares count for non-capturing pushes.
			targetSquares = (Pieces[Piece.PAWN] & Side[color]).Shift_Rel(color, 8) & emptySquares;
			while (targetSquares != 0UL) {
				int to = targetSquares.PopBit();
				if (Rank.ToRank_Rel(color, Rank.ToRank(to)) == R8) {
					moveList.Append(Piece.PAWN, to + dir, to, Piece.NONE, Piece.ROOK);
					moveList.Append(Piece.PAWN, to + dir, to, Piece.NONE, Piece.KNIGHT);
					moveList.Append(Piece.PAWN, to + dir, to, Piece.NONE, Piece.BISHOP);
					moveList.Append(Piece.PAWN, to + dir, to, Piece.NONE, Piece.QUEEN);
				}
			}
		}
		/// <summary>Generate capture moves: first promotions, then all other captures</summary>
		public void CaptureMoves(int color, MoveList moveList) {
			pawnPromotionMoves(color, moveList);
			rookCaptureMoves(color, moveList);
			knightCaptureMoves(color, moveList);
			bishopCaptureMoves(color, moveList);
			queenCaptureMoves(color, moveList);
			kingCaptureMoves(color, moveList);
			pawnCaptureMoves(color, moveList);
		}

		private void rookNoCaptureMoves(int color, MoveList moveList) {
			ulong emptySquares = ~Side[Color.BOTH];
			ulong rook = Pieces[Piece.ROOK] & Side[color];
			while (rook != 0UL) {
				int from = rook.PopBit();
				ulong targetSquares = AttackMap.RookAttacksFrom(from, Side[Color.BOTH]) & emptySquares;
				while (targetSquares != 0UL) {
					int to = targetSquares.PopBit();
					moveList.Append(Piece.ROOK, from, to, Piece.NONE, Piece.NONE);
				}
			}
		}
		private void knightNoCaptureMoves(int color, MoveList moveList) {
			ulong emptySquares = ~Side[Color.BOTH];
			ulong knight = Pieces[Piece.KNIGHT] & Side[color];
			while (knight != 0UL) {
				int from = knight.PopBit();
				ulong targetSquares = Mask.KnightAttacksFrom[from] & emptySquares;
				while (targetSquares != 0UL) {
					int to = targetSquares.PopBit();
					moveList.Append(Piece.KNIGHT, from, to, Piece.NONE, Piece.NONE);
				}
			}
		}
		private void bishopNoCaptureMoves(int color, MoveList moveList) {
			ulong emptySquares = ~Side[Color.BOTH];
			ulong bishop = Pieces[Piece.BISHOP] & Side[color];
			while (bishop != 0UL) {
				int from = bishop.PopBit();
				ulong targetSquares = AttackMap.BishopAttacksFrom(from, Side[Color.BOTH]) & emptySquares;
				while (targetSquares != 0UL) {
					int to = targetSquares.PopBit();
					moveList.Append(Piece.BISHOP, from, to, Piece.NONE, Piece.NONE);
				}
			}
		}
		private void queenNoCaptureMoves(int color, MoveList moveList) {
			ulong emptySquares = ~Side[Color.BOTH];
			ulong queen = Pieces[Piece.QUEEN] & Side[color];
			while (queen != 0UL) {
				int from = queen.PopBit();
				ulong targetSquares = AttackMap.QueenAttacksFrom(from, Side[Color.BOTH]) & emptySquares;
				while (targetSquares != 0UL) {
					int to = targetSquares.PopBit();
					moveList.Append(Piece.QUEEN, from, to, Piece.NONE, Piece.NONE);
				}
			}
		}
		private void kingNoCaptureMoves(int color, MoveList moveList) {
			ulong emptySquares = ~Side[Color.BOTH];
			ulong king = Pieces[Piece.KING] & Side[color];
			while (king != 0UL) {
				int from = king.PopBit();
				ulong targetSquares = Mask.KingAttacksFrom[from] & emptySquares;
				while (targetSquares != 0UL) {
					int to = targetSquares.PopBit();
					moveList.Append(Piece.KING, from, to, Piece.NONE, Piece.NONE);
				}
			}
			// castling handling
			if (color == Color.WHITE && Castle[Color.WHITE][SHORT] == GIVEN && Cells[F1].Piece == Piece.NONE && Cells[G1].Piece == Piece.NONE
				&& !IsSquareAttackedBy(Color.BLACK, E1) && !IsSquareAttackedBy(Color.BLACK, F1) && !IsSquareAttackedBy(Color.BLACK, G1)) {
				moveList.Append(Piece.KING, WhiteKingStart, WhiteKingShort, Piece.NONE, Piece.NONE);
			}
			if (color == Color.WHITE && Castle[Color.WHITE][LONG] == GIVEN && Cells[B1].Piece == Piece.NONE && Cells[C1].Piece == Piece.NONE && Cells[D1].Piece == Piece.NONE
				&& !IsSquareAttackedBy(Color.BLACK, C1) && !IsSquareAttackedBy(Color.BLACK, D1) && !IsSquareAttackedBy(Color.BLACK, E1)) {
				moveList.Append(Piece.KING, WhiteKingStart, WhiteKingLong, Piece.NONE, Piece.NONE);
			}
			if (color == Color.BLACK && Castle[Color.BLACK][SHORT] == GIVEN && Cells[F8].Piece == Piece.NONE && Cells[G8].Piece == Piece.NONE
				&& !IsSquareAttackedBy(Color.WHITE, E8) && !IsSquareAttackedBy(Color.WHITE, F8) && !IsSquareAttackedBy(Color.WHITE, G8)) {
				moveList.Append(Piece.KING, BlackKingStart, BlackKingShort, Piece.NONE, Piece.NONE);
			}
			if (color == Color.BLACK && Castle[Color.BLACK][LONG] == GIVEN && Cells[B8].Piece == Piece.NONE && Cells[C8].Piece == Piece.NONE && Cells[D8].Piece == Piece.NONE
				&& !IsSquareAttackedBy(Color.WHITE, C8) && !IsSquareAttackedBy(Color.WHITE, D8) && !IsSquareAttackedBy(Color.WHITE, E8)) {
				moveList.Append(Piece.KING, BlackKingStart, BlackKingLong, Piece.NONE, Piece.NONE);
			}
		}
		private void pawnNoCaptureMoves(int color, MoveList moveList) {
			int dir = (color == Color.WHITE) ? -8 : 8;
			ulong emptySquares = ~Side[Color.BOTH];
			ulong targetSquares = (Pieces[Piece.PAWN] & Side[color]).Shift_Rel(color, 8) & emptySquares;           // get the square, where the pawn would land, one step forward. Remaining bits are valid for single steps.
			ulong square16 = targetSquares;                                                                        // save targetSquares for 2 square step

			while (targetSquares != 0UL) {
				int to = targetSquares.PopBit();
				if (Rank.ToRank_Rel(color, Rank.ToRank(to)) != R8) {
					moveList.Append(Piece.PAWN, to + dir, to, Piece.NONE, Piece.NONE);                                   // append piece move without promotion reserved for that
				}
			}
			// Only pawns that landed on relative rank 3 after one step started on their base rank,
			// so a second empty-square shift gives the double steps; both squares are then known
			// to be empty.
			targetSquares = (square16 & Mask.Rank[Rank.ToRank_Rel(color, R3)]).Shift_Rel(color, 8) & emptySquares;    // pawns that reached rank 3 relative to self with one step, shifted one more step onto empty squares
			while (targetSquares != 0UL) {
				int to = targetSquares.PopBit();
				moveList.Append(Piece.PAWN, to + (2 * dir), to, Piece.NONE, Piece.NONE);                        // the +/- dir*2 resultes in the 2case step
			}
		}
		public void NoCaptureMoves(int color, MoveList moveList) {
			rookNoCaptureMoves(color, moveList);
			knightNoCaptureMoves(color, moveList);
			bishopNoCaptureMoves(color, moveList);
			queenNoCaptureMoves(color, moveList);
			kingNoCaptureMoves(color, moveList);
			pawnNoCaptureMoves(color, moveList);
		}
		public void AllMoves(int color, MoveList moveList) {
			CaptureMoves(color, moveList);
			NoCaptureMoves(color, moveList);
		}
		/// <summary>Generate all valid moves</summary>
		public void AllValidMoves(int color, MoveList moveList) {
			// Pseudo-legal moves are collected first, then each is filtered by a full make and
			// unmake.
			MoveList tmpMoveList = new MoveList();
			CaptureMoves(color, tmpMoveList);
			NoCaptureMoves(color, tmpMoveList);
			for (int i = 0; i < tmpMoveList.Length; i++) {
				if (MoveIsValid(color, tmpMoveList.Moves[i])) {
					moveList.Append(tmpMoveList.Moves[i]);
				}
			}
		}
		/// <summary>Create a FEN string from position data</summary>
		public string GetFen() {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			for (int r = 56; r >= 0; r = r - 8) {
				for (int sq = r; sq < r + 8; sq++) {
					if (Cells[sq].Piece != Piece.NONE) {
						if (Cells[sq].Color == Color.WHITE) {
							sb.Append("RNBQKP"[Cells[sq].Piece]);
						} else {
							sb.Append("rnbqkp"[Cells[sq].Piece]);
						}
					} else {
						sb.Append("#");
					}
				}
				if (r > 0) {
					sb.Append("/");
				}
			}
			// Runs of '#' are replaced longest first; the reverse order would split an 8-run into
			// ones.
			sb = sb.Replace("########", "8");
			sb = sb.Replace("#######", "7");
			sb = sb.Replace("######", "6");
			sb = sb.Replace("#####", "5");
			sb = sb.Replace("####", "4");
			sb = sb.Replace("###", "3");
			sb = sb.Replace("##", "2");
			sb = sb.Replace("#", "1");
			// who to move
			if (SideToMove == Color.WHITE) {
				sb.Append(" w ");
			} else {
				sb.Append(" b ");
			}
			// castles: K - white short, Q - white long,  k - black short, q - black long
			if (Castle[Color.WHITE][SHORT] == GIVEN) {
				sb.Append("K");
			}
			if (Castle[Color.WHITE][LONG] == GIVEN) {
				sb.Append("Q");
			}
			if (Castle[Color.BLACK][SHORT] == GIVEN) {
				sb.Append("k");
			}
			if (Castle[Color.BLACK][LONG] == GIVEN) {
				sb.Append("q");
			}
			if (sb[sb.Length - 1] == ' ') {
				sb.Append("-");
			}
			if (EpSquare != -1) {
				sb.Append(" ");
				sb.Append(Square.Name(EpSquare));
			} else {
				sb.Append(" -");
			}
			return sb.ToString();
		}
		/// <summary>Recursive function to count the nodes of given depth</summary>
		public long Perft(int depth) {
			// At depth 1 only the legal move count is returned, without making the moves. Depth is
			// expected to be at least 1.
			int color = SideToMove;
			if (depth == 1) {
				MoveList moves = new MoveList();
				AllValidMoves(color, moves);
				return moves.Length;
			}
			long nodes = 0;
			MoveList moveList = new MoveList();
			AllValidMoves(color, moveList);
			UnMakeMoveBuff unMakeBuff = new UnMakeMoveBuff();
			for (int curMove = 0; curMove < moveList.Length; ++curMove) {
				// Moves are already filtered as legal, so the MakeMove result is ignored here.
				MakeMove(color, moveList.Moves[curMove], unMakeBuff);
				nodes = nodes + Perft(depth - 1);
				UnMakeMove(color, moveList.Moves[curMove], unMakeBuff);
			}
			return nodes;
		}

		public bool IsPseduoLegal(int color, int mv) {
			int oppColor = color ^ 1;
			// The moving piece, its target and any en passant victim are checked against the
			// board, so a stored move from another position is rejected.
			if (Cells[mv.From()].Color != color || Cells[mv.From()].Piece != mv.Piece()) return false;
			if (mv.Captured() != Piece.NONE) {
				if (mv.Piece() == Piece.PAWN && mv.Captured() == Piece.PAWN && mv.To() == EpSquare) {
					int epp = color == Color.WHITE ? mv.To() - 8 : mv.To() + 8;
					if (Cells[epp].Color != oppColor || Cells[epp].Piece != Piece.PAWN) return false;
				} else if (Cells[mv.To()].Color != oppColor || Cells[mv.To()].Piece != mv.Captured()) return false;
			} else if (Cells[mv.To()].Color != Color.NONE || Cells[mv.To()].Piece != Piece.NONE) return false;
			if (mv.Piece() == Piece.PAWN) {
				// A double step also needs the skipped square empty; the target was checked above.
				if (Math.Abs(mv.From() - mv.To()) == 16) {
					int btw = (mv.From() + mv.To()) / 2;
					if (Cells[btw].Color != Color.NONE || Cells[btw].Piece != Piece.NONE) return false;
				}
			} else if (mv.Piece() == Piece.KNIGHT) {
				// A knight needs no path check once the target square matched.
				return true;
			} else if (mv.Piece() == Piece.BISHOP) {
				return (AttackMap.BishopAttacksFrom(mv.From(), Side[Color.BOTH]) & mv.To().Map()) != 0;
			} else if (mv.Piece() == Piece.ROOK) {
				return (AttackMap.RookAttacksFrom(mv.From(), Side[Color.BOTH]) & mv.To().Map()) != 0;
			} else if (mv.Piece() == Piece.QUEEN) {
				return (AttackMap.QueenAttacksFrom(mv.From(), Side[Color.BOTH]) & mv.To().Map()) != 0;
			} else if (mv.Piece() == Piece.KING) {
				if (color == Color.WHITE && mv.From() == WhiteKingStart && mv.To() == WhiteKingShort) {
					return Castle[Color.WHITE][SHORT] == GIVEN && Cells[WhiteKingStart].Color == Color.WHITE && Cells[WhiteKingStart].Piece == Piece.KING
						&& Cells[WhiteRookShortStart].Color == Color.WHITE && Cells[WhiteRookShortStart].Piece == Piece.ROOK && Cells[F1].Piece == Piece.NONE && Cells[G1].Piece == Piece.NONE
						&& !IsSquareAttackedBy(Color.BLACK, E1) && !IsSquareAttackedBy(Color.BLACK, F1) && !IsSquareAttackedBy(Color.BLACK, G1);
				} else if (color == Color.WHITE && mv.From() == WhiteKingStart && mv.To() == WhiteKingLong) {
					return Castle[Color.WHITE][LONG] == GIVEN && Cells[WhiteKingStart].Color == Color.WHITE && Cells[WhiteKingStart].Piece == Piece.KING
						&& Cells[WhiteRookLongStart].Color == Color.WHITE && Cells[WhiteRookLongStart].Piece == Piece.ROOK && Cells[B1].Piece == Piece.NONE && Cells[C1].Piece == Piece.NONE
						&& Cells[D1].Piece == Piece.NONE && !IsSquareAttackedBy(Color.BLACK, C1) && !IsSquareAttackedBy(Color.BLACK, D1) && !IsSquareAttackedBy(Color.BLACK, E1);
				} else if (color == Color.BLACK && mv.From() == BlackKingStart && mv.To() == BlackKingShort) {
					return Castle[Color.BLACK][SHORT] == GIVEN && Cells[BlackKingStart].Color == Color.BLACK && Cells[BlackKingStart].Piece == Piece.KING
						&& Cells[BlackRookShortStart].Color == Color.BLACK && Cells[BlackRookShortStart].Piece == Piece.ROOK && Cells[F8].Piece == Piece.NONE && Cells[G8].Piece == Piece.NONE
						&& !IsSquareAttackedBy(Color.WHITE, E8) && !IsSquareAttackedBy(Color.WHITE, F8) && !IsSquareAttackedBy(Color.WHITE, G8);
				} else if (color == Color.BLACK && mv.From() == BlackKingStart && mv.To() == BlackKingLong) {
					return Castle[Color.BLACK][LONG] == GIVEN && Cells[BlackKingStart].Color == Color.BLACK && Cells[BlackKingStart].Piece == Piece.KING
						&& Cells[BlackRookLongStart].Color == Color.BLACK && Cells[BlackRookLongStart].Piece == Piece.ROOK && Cells[B8].Piece == Piece.NONE && Cells[C8].Piece == Piece.NONE
						&& Cells[D8].Piece == Piece.NONE && !IsSquareAttackedBy(Color.WHITE, C8) && !IsSquareAttackedBy(Color.WHITE, D8) && !IsSquareAttackedBy(Color.WHITE, E8);
				}
			}
			// Pawn moves and ordinary king steps reach here after the square checks alone.
			return true;
		}
	}
}
