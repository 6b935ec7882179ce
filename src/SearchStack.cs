/*
 * Preallocates one SearchStackItem for each ply from 0 through Const.MaxPly, all bound to the same
 * engine, so the search reaches each ply's buffers by index without allocating.
 */
namespace EvveNix
{
    //全体配列
    //少し時間がかかる
    public class SearchStack
    {
        //0-MaxPly番目使用
        SearchStackItem[] Plys=null;

        public SearchStack(Engine eng)
        {
            Plys = new SearchStackItem[Const.MaxPly+1];
            for(int i=0;i<Plys.Length;i++)
            {
                Plys[i] = new SearchStackItem(eng);
            }
        }

        public SearchStackItem this[int index]
        {
            get
            {
                return Plys[index];
            }
        }
    }
}
