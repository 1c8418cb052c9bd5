using System.IO;

namespace PriviZo.Plugin
{
    public partial class FileDateTimeSorter
    {
        /// <summary>
        /// Oldest first, by the time each file was last written.
        /// </summary>
        public int Compare(object x, object y)
        {
            return ((FileSystemInfo)x).LastWriteTime.CompareTo(((FileSystemInfo)y).LastWriteTime);
        }
    }
}
