/*
 * Represents one audio track with an ID, title, duration, remote path, artist, album and a music
 * flag, and exposes the shared TrackSorter for ordering tracks.
 */
using Media;

namespace PriviZo.Plugin
{
    //表示一首音轨
    public class Track
    {
        private int id;
        private string remote;
        private string title;
        private int duration;
        private Artist artist;
        private Album album;
        /// <summary>
        /// Defaults to true, so a track counts as music unless IsMusic is set to false.
        /// </summary>
        private bool isMusic = true;

        //只写属性：ID
        public int Id
        {
            set { id = value; }
        }

        //属性：标题（排序器按它排序）
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        //只写属性：时长
        public int Duration
        {
            set { duration = value; }
        }

        //只写属性：远程路径
        public string Remote
        {
            set { remote = value; }
        }

        //艺术家
        public Artist Artist
        {
            get { return artist; }
            set { artist = value; }
        }

        //专辑
        public Album Album
        {
            get { return album; }
            set { album = value; }
        }

        //只写属性：是否为音乐
        public bool IsMusic
        {
            set { isMusic = value; }
        }

        //排序器
        public static TrackSorter Sorter
        {
            // Every access returns the same static TrackSorter.Instance, not a new comparer.
            get { return TrackSorter.Instance; }
        }
    }
}
