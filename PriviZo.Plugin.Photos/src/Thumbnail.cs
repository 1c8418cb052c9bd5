/*
 * Holds a thumbnail's local path, remote path, width, height, loaded image and the photo it
 * belongs to.
 */
using System;
using System.Drawing;

namespace PriviZo.Plugin
{
    internal partial class Thumbnail : IDisposable
    {
        private string mPath;

        public string Path
        {
            get { return mPath; }
        }

        public bool IsLoaded
        {
            get
            {
                // Only a non-empty local Path counts as loaded; having a Remote path or an image
                // does not by itself.
                return !string.IsNullOrEmpty(Path);
            }
        }

        private string mRemote;
        /// <summary>
        /// 远程路径
        /// </summary>
        public string Remote
        {
            get { return mRemote; }
            set { mRemote = value; }
        }


        /// <summary>
        /// Points back to the owning photo, and PhotoBase holds its Thumbnail in turn, so the two
        /// reference each other.
        /// </summary>
        private PhotoBase mPhoto;

        public PhotoBase Photo
        {
            get { return mPhoto; }
            set { mPhoto = value; }
        }

        private int mWidth;

        public int Width
        {
            get { return mWidth; }
            set { mWidth = value; }
        }

        private int mHeight;

        public int Height
        {
            get { return mHeight; }
            set { mHeight = value; }
        }

        /// <summary>
        /// A System.Drawing.Image, which implements IDisposable, exposed only through a getter.
        /// </summary>
        Image mThumbImage;
        public Image ThumbImage
        {
            get
            {
                return mThumbImage;
            }
        }
    }
}
