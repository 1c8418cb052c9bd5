namespace PriviZo.Plugin
{
    using Media;
    public partial class ArtistSorter
    {
        static ArtistSorter()
        {
            // Made once before the class is first used, so Instance is never null.
            instance = new ArtistSorter();
        }

        //按名称排序，没有名称的排在最前
        public int Compare(Artist x, Artist y)
        {
            // Null sorts before any name, and two nulls compare equal.
            return string.Compare(x.Name, y.Name);
        }
    }
}
