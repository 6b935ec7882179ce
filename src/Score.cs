/*
 * Classifies a score as a mate score when it lies within MaxPly of +MateScore (winning) or
 * -MateScore (losing).
 */
namespace EvveNix
{
  static class Score
  {
    /// <summary>
    /// True if either window bound is a mate score.
    /// </summary>
    public static bool isMate(int alpha, int beta)
    {
      return isMate(alpha) || isMate(beta);
    }

    public static bool isMate(int score)
    {
      return Winning(score) || Loosing(score);
    }

    public static bool Winning(int score)
    {
      return score >= (Const.MateScore - Const.MaxPly) && score <= Const.MateScore;
    }

    public static bool Loosing(int score)
    {
      return score >= (-Const.MateScore) && score <= (-Const.MateScore + Const.MaxPly);
    }
  }
}
