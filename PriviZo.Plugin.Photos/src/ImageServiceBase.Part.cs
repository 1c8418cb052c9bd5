using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace PriviZo.Plugin
{
    internal abstract partial class ImageServiceBase
    {
        /// <summary>
        /// Android skips the pictures of a folder holding this file: the album is hidden.
        /// </summary>
        protected const string NOMEDIA = ".nomedia";

        protected ImageServiceBase()
        {
            mBuckets = new List<BucketBase>();
            mPhotos = new List<PhotoBase>();
            SUPPORT_IMAGE_FORMAT = new string[] { ".jpg", ".gif", ".png", ".jpeg", ".jpe", ".bmp" };
            // One cache per service, so Dispose can remove it whole.
            LOCAL_CACHE_PATH = Path.Combine(Path.GetTempPath(), "PriviZo.Photos." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(LOCAL_CACHE_PATH);
        }

        public void Dispose()
        {
            foreach (PhotoBase photo in mPhotos)
                photo.Dispose();
            if (Directory.Exists(LOCAL_CACHE_PATH))
                Directory.Delete(LOCAL_CACHE_PATH, true);
        }

        /// <summary>
        /// The local copy of a photo in the cache.
        /// </summary>
        protected string CacheFile(PhotoBase photo)
        {
            return Path.Combine(LOCAL_CACHE_PATH, photo.Id + Path.GetExtension(photo.RemotePath));
        }

        /// <summary>
        /// Scales the picture at source down to ThumbSize into the cache and gives it to the photo.
        /// </summary>
        protected Thumbnail MakeThumbnail(PhotoBase photo, string source)
        {
            try
            {
                Bitmap thumb;
                using (Image image = Image.FromFile(source))
                {
                    float scale = Math.Min(1f, (float)ThumbSize / Math.Max(image.Width, image.Height));
                    thumb = new Bitmap(image, Math.Max(1, (int)(image.Width * scale)), Math.Max(1, (int)(image.Height * scale)));
                }
                string path = Path.Combine(LOCAL_CACHE_PATH, photo.Id + ".thumb.png");
                thumb.Save(path, ImageFormat.Png);
                return photo.SetThumbnail(path, thumb);
            }
            catch (Exception e)
            {
                OnError(new ErrorEventArgs(e.Message));
                return null;
            }
        }

        /// <summary>
        /// Turns the pixels of a local picture file a quarter turn, kept in its own format.
        /// </summary>
        protected static void RotateFile(string file, RotateDirect direct)
        {
            // Read through memory: the file is written back while the image is open.
            using (Image image = Image.FromStream(new MemoryStream(File.ReadAllBytes(file))))
            {
                ImageFormat format = image.RawFormat;
                image.RotateFlip(direct == RotateDirect.Left ? RotateFlipType.Rotate270FlipNone : RotateFlipType.Rotate90FlipNone);
                image.Save(file, format);
            }
        }

        /// <summary>
        /// Bucket type of a folder given below the card's root.
        /// </summary>
        protected static BucketType TypeOf(string folder)
        {
            if (Array.IndexOf(BucketBase.CAMERA_GALLERY, folder) != -1)
                return BucketType.Camera;
            return folder == BucketBase.WALLPAPER_GALLERY ? BucketType.Wallpaper : BucketType.Normal;
        }

        /// <summary>
        /// Makes one change on the storage and raises Refresh; gives the failure, or null when done.
        /// </summary>
        protected string Change(Action change)
        {
            try
            {
                change();
            }
            catch (Exception e)
            {
                return e.Message;
            }
            OnChanged();
            return null;
        }

        /// <summary>
        /// Change for members with nothing to return: a failure goes to ServiceError.
        /// </summary>
        protected void ChangeOrReport(Action change)
        {
            string message = Change(change);
            if (message != null)
                OnError(new ErrorEventArgs(message));
        }
    }
}
