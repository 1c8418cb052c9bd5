using System.Collections.Generic;

namespace PriviZo.Plugin
{
    internal partial class BucketBase
    {
        static BucketBase()
        {
            // Folders below the card's root, so they serve mounted storage too.
            SDCardPath = "/sdcard";
            CAMERA_GALLERY = new string[] { "DCIM/Camera", "DCIM/100ANDRO", "DCIM/100MEDIA" };
            WALLPAPER_GALLERY = "wallpaper";
        }

        public BucketBase()
        {
            mPhotos = new List<PhotoBase>();
        }

        /// <summary>
        /// Android's bucket id: the Java string hash of the folder path in lower case.
        /// </summary>
        public static int CreateHashCode(string path)
        {
            int hash = 0;
            foreach (char c in (path ?? string.Empty).ToLower())
                hash = 31 * hash + c;
            return hash;
        }
    }
}
