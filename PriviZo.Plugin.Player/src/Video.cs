namespace PriviZo.Plugin
{
    //视频：VideoSorter按名称排序
    public class Video
    {
        private string name;

        //名称
        public string Name
        {
            get { return name; }
            // Null is allowed; VideoSorter orders a null name before any other name.
            set { name = value; }
        }
    }
}
