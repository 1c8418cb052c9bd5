namespace PriviZo.Plugin
{
    using System.IO;

    internal class MountedPhotoService : ImageServiceBase
    {
        /// <summary>
        /// root: the folder or drive the phone's storage is mounted on.
        /// </summary>
        public MountedPhotoService(string root)
        {
            MountedPhotoBucket.RootPath = root;
        }

        protected override void LoadBuckets()
        {
        }

        protected override void LoadPhotos()
        {
            FileInfo[] files = new DirectoryInfo(MountedPhotoBucket.RootPath).GetFiles("*", SearchOption.AllDirectories);
            System.Array.Sort(files, new FileDateTimeSorter());
            foreach (FileInfo file in files)
                if (CanExport(file.Name))
                    Photos.Add(new MountedPhoto { Id = Photos.Count, RemotePath = file.FullName, Date = file.LastWriteTime, Size = file.Length });
        }

        protected override void LoadThumbnails()
        {
        }

        /// <summary>
        /// The albums are the folders of the photos found.
        /// </summary>
        protected override void InitEntities()
        {
            foreach (PhotoBase photo in Photos)
            {
                string folder = Path.GetDirectoryName(photo.RemotePath);
                photo.SetBucket(Buckets.Find(b => ((MountedPhotoBucket)b).InternalPath == folder) ?? AddBucketInternal(folder));
            }
            foreach (MountedPhotoBucket bucket in Buckets)
                bucket.Type = TypeOf(bucket.InternalPath.Substring(MountedPhotoBucket.RootPath.Length).Replace('\\', '/').Trim('/'));
        }

        protected override BucketBase AddBucketInternal(string path)
        {
            MountedPhotoBucket bucket = new MountedPhotoBucket();
            bucket.InternalPath = path;
            bucket.Name = bucket.DisplayName = Path.GetFileName(path);
            bucket.Visible = !File.Exists(Path.Combine(path, NOMEDIA));
            Buckets.Add(bucket);
            return bucket;
        }

        public override Thumbnail DownloadThumbnail(PhotoBase photo)
        {
            return MakeThumbnail(photo, photo.RemotePath);
        }

        /// <summary>
        /// Copies the photo into the cache as its LocalPath, the copy an editor works on.
        /// </summary>
        public override void FillDetail(PhotoBase photo)
        {
            try
            {
                File.Copy(photo.RemotePath, CacheFile(photo), true);
                photo.LocalPath = CacheFile(photo);
            }
            catch (IOException e)
            {
                OnError(new ErrorEventArgs(e.Message));
            }
        }

        /// <summary>
        /// bucketName: a folder below the mounted root, or a full path.
        /// </summary>
        public override bool ExistsBucket(string bucketName)
        {
            return Directory.Exists(Path.Combine(MountedPhotoBucket.RootPath, bucketName));
        }

        public override BucketBase AddBucket(string displayName, bool visible)
        {
            return AddBucket(Path.Combine(MountedPhotoBucket.RootPath, displayName), displayName, visible);
        }

        /// <summary>
        /// Null when the folder is taken or cannot be made.
        /// </summary>
        public override BucketBase AddBucket(string path, string displayName, bool visible)
        {
            BucketBase bucket = null;
            if (!ExistsBucket(path))
                Change(() =>
                {
                    Directory.CreateDirectory(path);
                    if (!visible)
                        File.Create(Path.Combine(path, NOMEDIA)).Dispose();
                    bucket = AddBucketInternal(path);
                    bucket.DisplayName = displayName;
                });
            return bucket;
        }

        /// <summary>
        /// Writes the edited LocalPath copy (see FillDetail) back over the photo.
        /// </summary>
        public override bool EditPhoto(PhotoBase photo, out string message)
        {
            message = Change(() => File.Copy(photo.LocalPath, photo.RemotePath, true));
            return message == null;
        }

        public override bool RemoveImage(PhotoBase photo)
        {
            return Change(() => File.Delete(photo.RemotePath)) == null;
        }

        /// <summary>
        /// Always false: the wallpaper is set on the phone, which mounted storage cannot reach.
        /// </summary>
        public override bool SetWallPaper(PhotoBase photo)
        {
            return false;
        }

        public override void MovePhoto(PhotoBase photo, BucketBase bucket)
        {
            ChangeOrReport(() => File.Move(photo.RemotePath, Path.Combine(((MountedPhotoBucket)bucket).InternalPath, Path.GetFileName(photo.RemotePath))));
        }

        public override bool RotatePhoto(PhotoBase photo, RotateDirect direct)
        {
            return Change(() => RotateFile(photo.RemotePath, direct)) == null;
        }

        public override void RemoveBucket(BucketBase bucket)
        {
            ChangeOrReport(() => Directory.Delete(((MountedPhotoBucket)bucket).InternalPath, true));
        }

        /// <summary>
        /// Renames the album's folder (refused when the name is taken) and hides or shows it.
        /// </summary>
        public override void EditBucket(BucketBase bucket, string name, bool visible)
        {
            MountedPhotoBucket mounted = (MountedPhotoBucket)bucket;
            string path = Path.Combine(Path.GetDirectoryName(mounted.InternalPath), name);
            if (path != mounted.InternalPath && CheckBucketExsists(bucket, name))
            {
                OnError(new ErrorEventArgs(name + " already exists"));
                return;
            }
            ChangeOrReport(() =>
            {
                if (path != mounted.InternalPath)
                    Directory.Move(mounted.InternalPath, path);
                mounted.InternalPath = path;
                mounted.Name = mounted.DisplayName = name;
                if (visible)
                    File.Delete(Path.Combine(path, NOMEDIA));
                else
                    File.Create(Path.Combine(path, NOMEDIA)).Dispose();
                mounted.Visible = visible;
            });
        }

        /// <summary>
        /// Whether displayName is taken beside the bucket's folder.
        /// </summary>
        public override bool CheckBucketExsists(BucketBase bucket, string displayName)
        {
            return ExistsBucket(Path.Combine(Path.GetDirectoryName(((MountedPhotoBucket)bucket).InternalPath), displayName));
        }

        /// <summary>
        /// Always null: contact photos cannot be added on mounted storage.
        /// </summary>
        public override string AddContactPhoto(string local)
        {
            return null;
        }

        /// <summary>
        /// remote: the full path of the new photo on the mounted storage.
        /// </summary>
        public override void AddImage(string remote, string local)
        {
            ChangeOrReport(() => File.Copy(local, remote));
        }

        /// <summary>
        /// remote: the photo's file name in the bucket's folder.
        /// </summary>
        public override void AddImage(BucketBase bucket, string remote, string local)
        {
            AddImage(Path.Combine(((MountedPhotoBucket)bucket).InternalPath, remote), local);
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
