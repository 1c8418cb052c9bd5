namespace PriviZo.Plugin
{
    using Media;
    public partial class AlbumSorter
    {
        static AlbumSorter()
        {
            // Made once before the class is first used, so Instance is never null.
            instance = new AlbumSorter();
        }

        //按名称排序，没有名称的排在最前
        public int Compare(Album x, Album y)
        {
            // Null sorts before any name, and two nulls compare equal.
            return string.Compare(x.Name, y.Name);
        }
    }
}
