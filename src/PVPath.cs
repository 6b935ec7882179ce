/*
 * Holds a principal variation as three parallel fixed-size arrays (move, search order, position
 * id), filled from index 0 up to Length. It can print the variation either as numbered move pairs
 * or as a plain UCI move list.
 */
namespace EvveNix
{
  public class PVPath
  {
    public int Length;
    public int[] Moves;
    public int[] SearchOrder;
    public ulong[] PosId;

    public PVPath()
    {
      this.Moves = new int[Const.MaxMovelistLength];
      this.SearchOrder = new int[Const.MaxMovelistLength];
      this.PosId = new ulong[Const.MaxMovelistLength];

      this.Length = 0;
    }

    /// <summary>
    /// Only resets Length; old array entries stay in place and are overwritten by later appends.
    /// </summary>
    public void Clear()
    {
      this.Length = 0;
    }


    public void Append(int move, int searchOrder, ulong posId)
    {
      this.Moves[Length] = move;
      this.SearchOrder[Length] = searchOrder;
      this.PosId[Length] = posId;
      this.Length++;
    }

    /// <summary>
    /// Copies the other path's first Length entries after this path's current end.
    /// </summary>
    public void Append(PVPath pv)
    {
      for (var i = 0; i < pv.Length; i++)
      {
        this.Moves[Length] = pv.Moves[i];
        this.SearchOrder[Length] = pv.SearchOrder[i];
        this.PosId[Length] = pv.PosId[i];
        this.Length++; 
      }
    }

    private string MoveStr(int moveIndex)
    {
      return this.Moves[moveIndex].ToMoveString();
    }

    /// <summary>
    /// For any color other than White, the first move is shown as Black's reply; e.g. Black with
    /// two moves gives 1) ...... - m0   2) m1 - ......   with a trailing blank field.
    /// </summary>
    public string ToString(int color)
    {
      if (this.Length == 0) return string.Empty;

      var sb = "";
      var start = 0;

      // If the first move is a black move add a dummy move in front
      if (color != Const.White)
      {
        sb += "1) ...... - " + this.MoveStr(0) + "   ";
        start = 1;
      }

      var counter = start;
      for (var i = start; i < this.Length; i += 2)
      {
        counter++;
        if (i + 1 < this.Length)
          sb += counter + ") " + MoveStr(i) + " - " + MoveStr(i + 1) + "   ";
        else
          sb += counter + ") " + MoveStr(i) + " - ......   ";
      }

      return sb;             
    }

    public string ToStringUCI()
    {
      var sb = "";
      for (var i = 0; i < this.Length; i++)
        sb += this.MoveStr(i)+" ";

      return sb;
    }
  }
}
