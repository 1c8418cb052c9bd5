/*
 * Exposes a shared AlbumSorter comparer for Album values through the static Instance property.
 */
using System.Collections.Generic;


namespace PriviZo.Plugin
{
    using Media;
    public partial class AlbumSorter : IComparer<Album>
    {
        private static AlbumSorter instance;

        public static AlbumSorter Instance
        {
            get { return instance; }
        }
    }
}
