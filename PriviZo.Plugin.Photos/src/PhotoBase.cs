/*
 * Describes one photo: its id, owning album, remote and local paths, thumbnail, date taken and
 * size in bytes. Bucket and Thumbnail have only getters, so only code inside the class can set
 * them, while callers assign the id, paths, date and size directly.
 */
using System;

namespace PriviZo.Plugin
{
    internal partial class PhotoBase : IDisposable
    {
        private int mId;
        /// <summary>
        /// Reached from outside only through the read-only Bucket property.
        /// </summary>
        private BucketBase mBucket;

        private string mRemotePath;
        private Thumbnail mThumbnail;
        private string mLocalPath;
        private DateTime mdate;
        /// <summary>
        /// Held as a long, so sizes over 2 GB fit, unlike the int Size of ImageInfo.
        /// </summary>
        private long mSize;
        /// <summary>
        /// ID
        /// </summary>
        public int Id
        {
            get { return mId; }
            set { mId = value; }
        }

        public BucketBase Bucket
        {
            get { return mBucket; }
        }

        /// <summary>
        /// 远程路径
        /// </summary>
        public string RemotePath
        {
            get { return mRemotePath; }
            set { mRemotePath = value; }
        }

        /// <summary>
        /// 缩略图
        /// </summary>
        public Thumbnail Thumbnail
        {
            get { return mThumbnail; }
        }

        /// <summary>
        /// 本地路径
        /// </summary>
        public string LocalPath
        {
            get { return mLocalPath; }
            set { mLocalPath = value; }
        }

        /// <summary>
        /// 拍摄日期
        /// </summary>
        public DateTime Date
        {
            get { return mdate; }
            set { mdate = value; }
        }

        /// <summary>
        /// 大小。以bytes为单位
        /// </summary>
        public long Size
        {
            get { return mSize; }
            set { mSize = value; }
        }
    }
}
