/*
 * Per-ply scratch state created once by SearchStack: a move orderer bound to the engine, undo
 * buffers for normal and null moves, a PV path, a spare move list and an eval slot, reused by
 * every node at that ply.
 */
namespace EvveNix
{
    //探索時の一時バッファ
    //MakeMoveのスタックもこの中に含む
    //ルートとリーフを除く事により
    //各ノード毎にnew無しで使用できる様にする
    public class SearchStackItem
    {
        //各ノードで使われるメソッド移動
        public MoveListOrderer MoveListOrderer;
        public UnMakeMoveBuff unMakeMoveBuff = null;
        public UnMakeNullMoveBuff unMakeNullMoveBuff = null;
        public PVPath pvPath = null;
        //静止探索を行わないリーフノードで使う
        public MoveList quiteMoves;
        public int eval;

        public SearchStackItem(Engine eng)
        {
            this.MoveListOrderer = new MoveListOrderer(eng);
            unMakeMoveBuff = new UnMakeMoveBuff();
            unMakeNullMoveBuff = new UnMakeNullMoveBuff();
            pvPath = new PVPath();
            quiteMoves = new MoveList();
            eval = 0;
        }
    }
}
