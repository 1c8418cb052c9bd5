using System.Drawing;

namespace PriviZo.Plugin
{
    internal partial class Thumbnail
    {
        public Thumbnail(PhotoBase photo, string path, Image image)
        {
            mPhoto = photo;
            // The path is taken now, so a later change to the photo's RemotePath does not reach
            // it.
            mRemote = photo.RemotePath;
            mPath = path;
            mThumbImage = image;
            // image must not be null, since its size is read here.
            mWidth = image.Width;
            mHeight = image.Height;
        }

        public void Dispose()
        {
            if (mThumbImage != null)
                mThumbImage.Dispose();
            // Cleared so a second Dispose does nothing.
            mThumbImage = null;
        }
    }
}
