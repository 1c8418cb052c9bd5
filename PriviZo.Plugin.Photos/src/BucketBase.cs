/*
 * Holds one photo album's path, display name, type, visibility and photo list, with Count read
 * straight from that list. Local and remote albums both derive from it, and because the hash is
 * taken from the virtual Path, a subclass that overrides Path also changes how its buckets hash.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 相薄
    /// 本地相薄与远程相簿从同一个类派生
    /// </summary>
    internal partial class BucketBase
    {
        /// <summary>
        /// These three are static, so one value is shared by every bucket instead of being held per
        /// album.
        /// </summary>
        public static string SDCardPath;
        public static string[] CAMERA_GALLERY;
        public static string WALLPAPER_GALLERY;

        private string mPath;
        private List<PhotoBase> mPhotos;
        private string mName;
        private string mDisplayName;
        /// <summary>
        /// Starts as BucketType.Unset until a caller assigns Type.
        /// </summary>
        private BucketType mType = BucketType.Unset;
        private bool mVisible = true;

        public virtual string Name
        {
            set { mName = value; }
        }

        public virtual string Path
        {
            get { return mPath; }
            set { mPath = value; }
        }

        public virtual string DisplayName
        {
            get { return mDisplayName; }
            set { mDisplayName = value; }
        }

        public int Count
        {
            // Delegates to the photo list, so additions and removals show up in Count at once.
            get { return Photos.Count; }
        }

        public List<PhotoBase> Photos
        {
            get { return mPhotos; }
        }

        public virtual BucketType Type
        {
            set { mType = value; }
        }

        public virtual bool Visible
        {
            get { return mVisible; }
            set { mVisible = value; }
        }

        public override int GetHashCode()
        {
            // Goes through the virtual Path property rather than mPath, so MountedPhotoBucket's
            // override, which returns the shared RootPath, gives all mounted buckets the same
            // hash.
            return CreateHashCode(Path);
        }
    }
}
