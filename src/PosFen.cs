/*
 * Pairs a FEN string with an optional list of best moves, which stays null until assigned.
 */
namespace EvveNix
{
  public class PosFen
  {
    public string FenString;

    public int[] BestMoves;
    public PosFen()
    {
      this.FenString = string.Empty;
      this.BestMoves = null;
    }
  }
}
