namespace PriviZo.Plugin
{
    public partial class VideoSorter
    {
        static VideoSorter()
        {
            instance = new VideoSorter();
        }

        //按名称排序，没有名称的排在最前
        public int Compare(Video x, Video y)
        {
            // This compare is culture-sensitive, and x and y must not be null.
            return string.Compare(x.Name, y.Name);
        }
    }
}
