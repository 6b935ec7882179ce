namespace EvveNix
{
    /// <summary>
    /// Piece codes as enums, in Piece's order.
    /// </summary>
    public enum Pieces
    {
        Rook = Piece.Rook,
        Knight = Piece.Knight,
        Bishop = Piece.Bishop,
        Queen = Piece.Queen,
        King = Piece.King,
        Pawn = Piece.Pawn
    }

    /// <summary>
    /// SEE's names for the pieces: Man pawn, Nit knight, Bis bishop, Rok rook, Kin queen, Ou king,
    /// NoPc none.
    /// </summary>
    public enum NoColorPiece
    {
        Rok = Piece.Rook,
        Nit = Piece.Knight,
        Bis = Piece.Bishop,
        Kin = Piece.Queen,
        Ou = Piece.King,
        Man = Piece.Pawn,
        NoPc = Piece.None
    }

    /// <summary>
    /// Index into the two-entry piece value arrays.
    /// </summary>
    public enum PieceScoreType
    {
        Normal = 0
    }
}
