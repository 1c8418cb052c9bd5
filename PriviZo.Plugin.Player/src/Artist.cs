namespace Media
{
    //艺术家：ArtistSorter按名称排序
    public class Artist
    {
        /// <summary>
        /// Null until set. ArtistSorter puts artists with no name first.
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
