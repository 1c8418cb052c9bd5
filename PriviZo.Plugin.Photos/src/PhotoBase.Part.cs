using System.Drawing;

namespace PriviZo.Plugin
{
    internal partial class PhotoBase
    {
        /// <summary>
        /// Joins the photo to its bucket when the service links them.
        /// </summary>
        internal void SetBucket(BucketBase bucket)
        {
            mBucket = bucket;
            bucket.Photos.Add(this);
        }

        /// <summary>
        /// Takes the scaled copy made in the cache at path as the photo's thumbnail.
        /// </summary>
        internal Thumbnail SetThumbnail(string path, Image image)
        {
            if (mThumbnail != null)
                mThumbnail.Dispose();
            mThumbnail = new Thumbnail(this, path, image);
            return mThumbnail;
        }

        public void Dispose()
        {
            if (mThumbnail != null)
                mThumbnail.Dispose();
        }
    }
}
