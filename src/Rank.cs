/*
 * Maps squares to rank indices 0 to 7, eight squares per rank.
 */
namespace EvveNix
{
  public static class Rank
  {
    public const int Rank1 = 0;
    public const int Rank2 = 1;
    public const int Rank3 = 2;
    public const int Rank4 = 3;
    public const int Rank5 = 4;
    public const int Rank6 = 5;
    public const int Rank7 = 6;
    public const int Rank8 = 7;

    /// <summary>
    /// E.g. square 12 shifts to 1, which is Rank2.
    /// </summary>
    public static int ToRank(int square)
    {
      return square >> 3;
    }

    /// <summary>
    /// Any color other than White mirrors the rank, e.g. 6 becomes 1.
    /// </summary>
    public static int ToRank_Rel(int color, int rank)
    {
      return color==Const.White ? rank : 7 - rank;
    }

  }

}
