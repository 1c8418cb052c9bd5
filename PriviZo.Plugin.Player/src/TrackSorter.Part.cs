namespace PriviZo.Plugin
{
    public partial class TrackSorter
    {
        static TrackSorter()
        {
            instance = new TrackSorter();
        }

        //按标题排序，没有标题的排在最前
        public int Compare(Track x, Track y)
        {
            // This compare is culture-sensitive, and x and y must not be null.
            return string.Compare(x.Title, y.Title);
        }
    }
}
