/*
 * Defines a photo service that keeps a list of albums and a list of photos and fills them through
 * abstract steps that subclasses implement. LoadImages empties both lists and then runs the album,
 * photo, thumbnail and entity steps in that order. The other abstract members cover edits to
 * single photos and albums, thumbnail downloads and size totals. Refresh and ServiceError let
 * listeners hear about changes and failures, and ThumbSize and CanExport are helpers for
 * subclasses that build thumbnails or filter image files.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace PriviZo.Plugin
{
    internal abstract partial class ImageServiceBase : IDisposable
    {
        public readonly string LOCAL_CACHE_PATH;
        private List<BucketBase> mBuckets;
        private List<PhotoBase> mPhotos;

        /// <summary>
        /// 相册列表
        /// </summary>
        public List<BucketBase> Buckets
        {
            get { return mBuckets; }
        }

        /// <summary>
        /// 图片列表
        /// </summary>
        public List<PhotoBase> Photos
        {
            get { return mPhotos; }
        }

        protected abstract void LoadBuckets();
        protected abstract void LoadPhotos();

        protected abstract void LoadThumbnails();
        protected abstract void InitEntities();

        protected abstract BucketBase AddBucketInternal(string path);

        /// <summary>
        /// 加载本地/远程图片信息
        /// </summary>
        public void LoadImages()
        {
            // Both lists are emptied first so a reload does not stack entries on an earlier load,
            // and both fields must already be non-null here.
            mBuckets.Clear();
            mPhotos.Clear();

            LoadBuckets();

            LoadPhotos();

            // Thumbnails load after photos, so ThumbSize, which divides by the photo count, sees
            // the full list at this point.
            LoadThumbnails();

            InitEntities();
        }

        public abstract Thumbnail DownloadThumbnail(PhotoBase photo);

        public abstract void FillDetail(PhotoBase photo);

        public abstract bool ExistsBucket(string bucketName);
        public abstract BucketBase AddBucket(string displayName, bool visible);
        public abstract BucketBase AddBucket(string path, string displayName, bool visible);

        public abstract bool EditPhoto(PhotoBase photo, out string message);

        public abstract bool RemoveImage(PhotoBase photo);

        public abstract bool SetWallPaper(PhotoBase photo);

        public abstract void MovePhoto(PhotoBase photo, BucketBase bucket);
        public abstract bool RotatePhoto(PhotoBase photo, RotateDirect direct);

        public abstract void RemoveBucket(BucketBase bucket);

        public abstract void EditBucket(BucketBase bucket, string name, bool visible);

        public abstract bool CheckBucketExsists(BucketBase bucket, string displayName);
        
        public abstract string AddContactPhoto(string local);

        public abstract void AddImage(string remote, string local);

        public abstract void AddImage(BucketBase bucket, string remote, string local);

        public abstract long GetTotalPhotoSize();

        public event EventHandler Refresh;

        /// <summary>
        /// Raises Refresh with empty event data, and the null check skips the call when no handler
        /// is attached.
        /// </summary>
        protected void OnChanged()
        {
            if (Refresh != null)
                Refresh(this, EventArgs.Empty);
        }

        /// <summary>
        /// ErrorEventArgs here resolves to the class declared below, not the System.IO type of the
        /// same name.
        /// </summary>
        public event EventHandler<ErrorEventArgs> ServiceError;
        protected void OnError(ErrorEventArgs e)
        {
            if (ServiceError != null)
                ServiceError(this, e);
        }

        /// <summary>
        /// 限定单个Thumbnail大小
        /// </summary>
        protected int ThumbSize
        {
            // This shrinks as the photo count grows, and the float division avoids integer
            // truncation: 10 photos give 240, 40 give 60, 5 give 480. No photos count as one.
            get
            {
                return (int)(240 / ((float)Math.Max(mPhotos.Count, 1) / 10));
            }
        }

        readonly string[] SUPPORT_IMAGE_FORMAT;
        protected bool CanExport(string name)
        {
            // Null or empty names are rejected before Path.GetExtension is called.
            if (string.IsNullOrEmpty(name)) return false;
            // GetExtension keeps the leading dot and the result is lowercased, so "A.JPG" and
            // "a.jpg" both give ".jpg".
            string ext = Path.GetExtension(name).ToLower();
            // Array.IndexOf needs an exact match, so the entries in SUPPORT_IMAGE_FORMAT must also
            // be lowercase with a leading dot to ever match.
            return Array.IndexOf(SUPPORT_IMAGE_FORMAT, ext) != -1;
        }
    }

    /// <summary>
    /// Declared in this namespace, so inside PriviZo.Plugin it takes precedence over
    /// System.IO.ErrorEventArgs, which the using directive also brings into scope. The message is
    /// fixed at construction and exposed read-only.
    /// </summary>
    public class ErrorEventArgs : EventArgs
    {
        private string message;

        public ErrorEventArgs(string message)
        {
            this.message = message;
        }

        public string Message
        {
            get { return message; }
        }
    }
}
