/*
 * A board cell that starts as Empty with Color Both until a piece is placed.
 */
namespace EvveNix
{
  public class PosCell
  {
    public int Piece; 
    public int Color;

    public PosCell()
    {
      this.Piece = Const.Empty;
      this.Color = Const.Both;
    }
  }
}
