/*
 * Exposes a shared VideoSorter comparer for Video values through the static Instance property.
 */
using System.Collections.Generic;



namespace PriviZo.Plugin
{
    using Media;
    public partial class VideoSorter : IComparer<PriviZo.Plugin.Video>
    {
        private static VideoSorter instance;  
   
        public static VideoSorter Instance
        {
            get { return instance; }
        }
    }
}
