/*
 * Keeps positions for repetition checks in two places: a static game history shared by all
 * instances, filled by push and pop, and a per-instance array indexed by search ply, written by
 * addSearchPos. repetitionCount scans the search plies downward and then the game history. The
 * counter, follow and recapture helpers read neighbouring plies of the same per-ply array.
 */
namespace EvveNix
{
  public class PosHistory
  {
    /*
     * Global data for game positions
     */

    public class Pos
    {
      public ulong hashKey;
      public int color;
      public int move;

      public Pos()
      {
        this.hashKey = 0UL;
        this.color = Const.Both;
        this.move = Const.NoMove;
      }
    };

    /// <summary>
    /// Preallocated to MaxGameLength entries; only the first gamePosCount entries are live.
    /// </summary>
    public static Pos[] GamePos;

    private static int gamePosCount;


    static PosHistory()
    {
      GamePos = new Pos[Const.MaxGameLength];

      for (var i = 0; i < GamePos.Length; i++)
        GamePos[i] = new Pos();

      Clear();
    }

    public static void Clear()
    {
      gamePosCount = 0;
    }

    public static int Count()
    {
      return gamePosCount;
    }


    /*
     * Per thread seacrh data
     */
    public Pos[] searchPos;

    public PosHistory()
    {
      this.searchPos = new Pos[Const.MaxPly];

      for (var i = 0; i < this.searchPos.Length; i++)
        this.searchPos[i] = new Pos();          
    }
   
    public static void pushGamePos(ulong hashKey, int color, int move)
    {
      GamePos[gamePosCount].hashKey = hashKey;
      GamePos[gamePosCount].color = color;
      GamePos[gamePosCount].move = move;
      gamePosCount++;
    }

    public static void popGamePos()
    {
      gamePosCount--;
    }
   
    /// <summary>
    /// Overwrites the slot for this ply instead of appending, so entries for deeper plies from
    /// earlier lines stay until they are rewritten.
    /// </summary>
    public void addSearchPos(ulong hashKey, int color, int move, int ply)
    {
      this.searchPos[ply].hashKey = hashKey;
      this.searchPos[ply].color = color;
      this.searchPos[ply].move = move;
    }

    /// <summary>
    /// Counts matches of the key from ply p_ply down to 0. It returns early at a NoMove entry, and
    /// also at a pawn move or capture, because positions before an irreversible move cannot recur.
    /// Otherwise it continues into the game history from newest to oldest under the same
    /// pawn-or-capture stop rule.
    /// </summary>
    public int repetitionCount(ulong p_hash_key, int p_ply)
    {
      var count = 0;

      // Search fast back in the stored search positions
      for (var i = p_ply; i >= 0; i--)
      {
        if (searchPos[i].move == Const.NoMove) 
          return count;

        // Stop on capture or pawn move
        if (searchPos[i].move.Piece() == Piece.Pawn || searchPos[i].move.Captured() != Const.Empty) 
          return count;

        if (this.searchPos[i].hashKey == p_hash_key)
          count++;
      }

            
      // Search back in the stored game positions
      for (var i = gamePosCount - 1; i >= 0; i--)
      { 
        // Stop on capture or pawn move
        if (GamePos[i].move.Piece() == Piece.Pawn || GamePos[i].move.Captured() != Const.Empty)
          break;

        if (GamePos[i].hashKey == p_hash_key)
          count++;
      }

      return count;
    }

    /// <summary>
    /// Returns the move at the previous ply only when the opponent made it there.
    /// </summary>
    public int GetCounterMove(int color, int ply)
    {
      var op = color ^ 1;
      if (ply>=1 && searchPos[ply-1].color==op && searchPos[ply-1].move!=Const.NoMove)
        return searchPos[ply-1].move;

      return Const.NoMove;
    }

    public int GetFollowMove(int color, int ply)
    {
      if (ply >= 2 && searchPos[ply-2].color==color && searchPos[ply-2].move != Const.NoMove)
        return searchPos[ply - 2].move;

      return Const.NoMove;
    }

    public bool isReCapture(int ply)
    {
      if (ply >= 1)
      {
        var mv1 = searchPos[ply].move;
        var mv2 = searchPos[ply-1].move;
        if (mv1!=Const.NoMove && mv2!=Const.NoMove && mv1.To()==mv2.To())
          return true;
      }      

      return false;
    }
  }
}
