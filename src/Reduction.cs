/*
 * Precomputes a 64 by 64 late move reduction table from depth and move count, and holds threshold
 * arrays indexed 0 or 1 by improvement.
 */
using System;

namespace EvveNix
{
  static class Reduction
  {
    public static int[][] LMRReduction;

    public static int[][] LateMovePruning =
    {
      new int[] { 0, 3, 4, 6, 10, 14, 19, 25, 31 },
      new int[] { 0, 5, 7, 11, 17, 26, 36, 48, 63 }
    };

    public static int[] CounterMoveDepth = { 3, 2 };
    public static int[] FollowMoveDepth = { 3, 2 };
    public static int[] CounterMoveHistory = { 0, -1000 };
    public static int[] FollowMoveHistory = { -2000, -4000 };
    public static int[] FutilityPruningHistoryLimit={12000,  6000 };

    public static int[][] LateMovePruningTable =
    {
      new int[] { 0, 3, 4, 6, 10, 14, 19, 25, 31 },
      new int[] { 0, 5, 7, 11, 17, 26, 36, 48, 63 }
    };

    static Reduction()
    {
      LMRReduction = new int[64][];
      for (int i = 0; i < LMRReduction.Length; i++)
        LMRReduction[i] = new int[64];

      initLMR();
    }

    /// <summary>
    /// Truncates 0.75 + ln(depth)·ln(moves)/2.25; e.g. depth 8, move 8 gives 2.079·2.079/2.25 =
    /// 1.92, plus 0.75 is 2.67, stored as 2.
    /// </summary>
    private static void initLMR()
    {
      for (var Rd = 0; Rd < LMRReduction.Length; Rd++)
      {
        for (var Mv = 0; Mv < LMRReduction[Rd].Length; Mv++)
          LMRReduction[Rd][Mv] = (int)(0.75 + Math.Log(Rd) * Math.Log(Mv) / 2.25);
      }
    }

    /// <summary>
    /// Gives no reduction below depth 3 and caps both table indices at 63.
    /// </summary>
    public static int Ply2(bool isPvNode, int depth, int moveCount)
    {
      var red = 0;

      if (depth>=3)
        red += LMRReduction[Math.Min(depth, 63)][Math.Min(moveCount, 63)];

      if (red < 0)
        red = 0;
      
      return red;
    }

  }
}
