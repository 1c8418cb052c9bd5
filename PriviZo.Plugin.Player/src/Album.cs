namespace Media
{
    //专辑：AlbumSorter按名称排序
    public class Album
    {
        /// <summary>
        /// Null until set. AlbumSorter puts albums with no name first.
        /// </summary>
        private string name;

        //名称
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }
}
