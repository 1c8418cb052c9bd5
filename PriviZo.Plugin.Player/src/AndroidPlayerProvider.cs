/*
 * Keeps lists of tracks and videos exposed through read-only properties, fixed extension lists for
 * audio, video and image files, and a DeamonError event. Handlers added to or removed from
 * DeamonError go straight into the private deamonError delegate, and Dispose does nothing.
 */
using System;
using System.Collections.Generic;
using Media;

namespace PriviZo.Plugin
{
    public class AndroidPlayerProvider
    {
        /// <summary>
        /// Entries carry the leading dot and are all lowercase, e.g. ".mp3".
        /// </summary>
        private readonly string[] SUPPORT_AUDIO_FORMAT = new string[] { ".mp3", ".ogg", ".wav", ".mid", ".wma", ".aac", ".flac",".ape",".mp2",".ra",".arm" };
        private readonly string[] SUPPORT_VIDEO_FORMAT = new string[] { ".avi", ".mp4", ".wmv", ".3gp", ".mkv", ".rmvb", ".rm", ".mpg", ".mpeg", ".asf", ".vob", ".f4v", ".flv",".mov" };
        private readonly string[] SUPPORT_IMAGE_FORMAT = new string[] { ".jpg", ".gif", ".png", ".jpeg", ".jpe", ".bmp" };

        private static AndroidPlayerProvider service;
        private List<Track> mTracks;
        private List<PriviZo.Plugin.Video> mVideo;
        private EventHandler deamonError;
        public List<Video> Video
        {
            get { return mVideo; }
        }

        public List<Track> Tracks
        {
            get { return mTracks; }
        }

        public void Dispose()
        {
        }

        public event EventHandler DeamonError
        {
            add { this.deamonError += value;}
            remove { this.deamonError -= value; }
        }
    }
}
