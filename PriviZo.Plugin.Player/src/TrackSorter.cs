/*
 * Exposes a shared TrackSorter comparer for Track values through the static Instance property.
 */
using System.Collections.Generic;



namespace PriviZo.Plugin
{
    using Media;
    public partial class TrackSorter : IComparer<Track>
    {
        private static TrackSorter instance;

        public static TrackSorter Instance
        {
            get { return instance; }
        }
    }
}
