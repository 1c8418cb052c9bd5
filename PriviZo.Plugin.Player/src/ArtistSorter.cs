/*
 * Exposes a shared ArtistSorter comparer for Artist values through the static Instance property.
 */
using System.Collections.Generic;


namespace PriviZo.Plugin
{
    using Media;
    public partial class ArtistSorter : IComparer<Artist>
    {
        private static ArtistSorter instance;

        public static ArtistSorter Instance
        {
            get { return instance; }
        }
    }
}
