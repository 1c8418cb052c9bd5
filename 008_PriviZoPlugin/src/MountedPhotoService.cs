namespace PriviZo.Plugin
{
    using UILib;
    using UILibPlus;

    internal class MountedPhotoService : ImageServiceBase
    {
        protected override void LoadBuckets()
        {
        }

        protected override void LoadThumbnails()
        {
        }

        /// <summary>
        /// Always null: contact photos cannot be added on mounted storage.
        /// </summary>
        public override string AddContactPhoto(string local)
        {
            return null;
        }

        /// <summary>
        /// Returns -1 in place of a size; callers must treat a negative total as unsupported.
        /// </summary>
        public override long GetTotalPhotoSize()
        {
            return -1L;
        }
    }
}
