namespace PriviZo.Plugin
{
    using System;
    using System.Collections.Generic;
    using System.Drawing.Imaging;
    using System.Globalization;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using PkgInstaller.Android;

    /// <summary>
    /// The photos on the phone's SD card, through its adb connection.
    /// </summary>
    internal class SdcardPhotoService : ImageServiceBase
    {
        // A file line of `ls -l`: mode, links, owner, group, size, date, time, name.
        private static readonly Regex LS_FILE = new Regex(@"^-\S*\s+\d+\s+\S+\s+\S+\s+(\d+)\s+(\d{4}-\d\d-\d\d \d\d:\d\d) (.*)$");

        private Device mDevice;
        private Shell mShell;
        // The card's files of the last LoadBuckets: folder, name, size, date.
        private List<string[]> mFiles = new List<string[]>();

        public SdcardPhotoService(Device device)
        {
            mDevice = device;
            mShell = Shell.CreateShell(device);
        }

        /// <summary>
        /// The albums are the card's folders holding photos; a .nomedia in one hides it.
        /// </summary>
        protected override void LoadBuckets()
        {
            mFiles.Clear();
            string folder = BucketBase.SDCardPath;
            foreach (string line in mShell.Execute("ls -AlR " + Quote(BucketBase.SDCardPath + "/")).Split('\n'))
            {
                Match file = LS_FILE.Match(line);
                if (line.StartsWith("/") && line.EndsWith(":"))
                    folder = line.TrimEnd(':').TrimEnd('/');
                else if (file.Success)
                    mFiles.Add(new string[] { folder, file.Groups[3].Value, file.Groups[1].Value, file.Groups[2].Value });
            }
            foreach (string[] file in mFiles)
                if (CanExport(file[1]) && FindBucket(file[0]) == null)
                    AddBucketInternal(file[0]);
            foreach (string[] file in mFiles)
                if (file[1] == NOMEDIA && FindBucket(file[0]) != null)
                    FindBucket(file[0]).Visible = false;
        }

        protected override void LoadPhotos()
        {
            foreach (string[] file in mFiles)
                if (CanExport(file[1]))
                {
                    SdcardPhoto photo = new SdcardPhoto();
                    photo.Id = Photos.Count;
                    photo.RemotePath = file[0] + "/" + file[1];
                    photo.Size = long.Parse(file[2]);
                    photo.Date = DateTime.ParseExact(file[3], "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
                    photo.BucketId = BucketBase.CreateHashCode(file[0]).ToString();
                    photo.BucketName = Path.GetFileName(file[0]);
                    Photos.Add(photo);
                }
        }

        /// <summary>
        /// Every photo's thumbnail is made as the card loads; ThumbSize keeps them small together.
        /// </summary>
        protected override void LoadThumbnails()
        {
            foreach (PhotoBase photo in Photos)
                DownloadThumbnail(photo);
        }

        /// <summary>
        /// Joins each photo to its bucket by the bucket id it was listed with.
        /// </summary>
        protected override void InitEntities()
        {
            foreach (SdcardPhoto photo in Photos)
                photo.SetBucket(Buckets.Find(b => b.GetHashCode().ToString() == photo.BucketId));
            foreach (BucketBase bucket in Buckets)
                bucket.Type = TypeOf(bucket.Path.Substring(BucketBase.SDCardPath.Length).Trim('/'));
        }

        protected override BucketBase AddBucketInternal(string path)
        {
            SdcardPhotoBucket bucket = new SdcardPhotoBucket();
            bucket.Path = path;
            bucket.Name = bucket.DisplayName = path.Substring(path.LastIndexOf('/') + 1);
            Buckets.Add(bucket);
            return bucket;
        }

        public override Thumbnail DownloadThumbnail(PhotoBase photo)
        {
            FillDetail(photo);
            return photo.LocalPath == null ? null : MakeThumbnail(photo, photo.LocalPath);
        }

        /// <summary>
        /// Pulls the photo into the cache as its LocalPath, the copy an editor works on.
        /// </summary>
        public override void FillDetail(PhotoBase photo)
        {
            if (mDevice.Pull(photo.RemotePath, CacheFile(photo)) == TransferResult.Success)
                photo.LocalPath = CacheFile(photo);
            else
                OnError(new ErrorEventArgs("adb pull " + photo.RemotePath + " failed"));
        }

        /// <summary>
        /// bucketName: a folder below the card's root, or a full path on the phone.
        /// </summary>
        public override bool ExistsBucket(string bucketName)
        {
            string path = bucketName.StartsWith("/") ? bucketName : BucketBase.SDCardPath + "/" + bucketName;
            return mShell.Execute("ls -d " + Quote(path)).Trim() == path;
        }

        public override BucketBase AddBucket(string displayName, bool visible)
        {
            return AddBucket(BucketBase.SDCardPath + "/" + displayName, displayName, visible);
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
                    Run("mkdir -p " + Quote(path));
                    if (!visible)
                        Run("touch " + Quote(path + "/" + NOMEDIA));
                    bucket = AddBucketInternal(path);
                    bucket.DisplayName = displayName;
                    bucket.Visible = visible;
                });
            return bucket;
        }

        /// <summary>
        /// Pushes the edited LocalPath copy (see FillDetail) back over the photo.
        /// </summary>
        public override bool EditPhoto(PhotoBase photo, out string message)
        {
            message = Change(() => Push(photo.LocalPath, photo.RemotePath));
            return message == null;
        }

        public override bool RemoveImage(PhotoBase photo)
        {
            return Change(() => Run("rm " + Quote(photo.RemotePath))) == null;
        }

        /// <summary>
        /// Copies the photo into the phone's wallpaper folder.
        /// </summary>
        public override bool SetWallPaper(PhotoBase photo)
        {
            string folder = BucketBase.SDCardPath + "/" + BucketBase.WALLPAPER_GALLERY;
            return Change(() =>
            {
                Run("mkdir -p " + Quote(folder));
                Run("cp " + Quote(photo.RemotePath) + " " + Quote(folder + "/"));
            }) == null;
        }

        public override void MovePhoto(PhotoBase photo, BucketBase bucket)
        {
            ChangeOrReport(() => Run("mv " + Quote(photo.RemotePath) + " " + Quote(bucket.Path + "/" + Path.GetFileName(photo.RemotePath))));
        }

        public override bool RotatePhoto(PhotoBase photo, RotateDirect direct)
        {
            string local = CacheFile(photo);
            return Change(() =>
            {
                Pull(photo.RemotePath, local);
                RotateFile(local, direct);
                Push(local, photo.RemotePath);
            }) == null;
        }

        public override void RemoveBucket(BucketBase bucket)
        {
            ChangeOrReport(() => Run("rm -r " + Quote(bucket.Path)));
        }

        /// <summary>
        /// Renames the album's folder (refused when the name is taken) and hides or shows it.
        /// </summary>
        public override void EditBucket(BucketBase bucket, string name, bool visible)
        {
            string path = bucket.Path.Substring(0, bucket.Path.LastIndexOf('/') + 1) + name;
            if (path != bucket.Path && CheckBucketExsists(bucket, name))
            {
                OnError(new ErrorEventArgs(name + " already exists"));
                return;
            }
            ChangeOrReport(() =>
            {
                if (path != bucket.Path)
                    Run("mv " + Quote(bucket.Path) + " " + Quote(path));
                bucket.Path = path;
                bucket.Name = bucket.DisplayName = name;
                Run((visible ? "rm -f " : "touch ") + Quote(path + "/" + NOMEDIA));
                bucket.Visible = visible;
            });
        }

        /// <summary>
        /// Whether displayName is taken beside the bucket's folder.
        /// </summary>
        public override bool CheckBucketExsists(BucketBase bucket, string displayName)
        {
            return ExistsBucket(bucket.Path.Substring(0, bucket.Path.LastIndexOf('/') + 1) + displayName);
        }

        /// <summary>
        /// Pushes a picture for a contact to the card; gives its path on the phone, or null.
        /// </summary>
        public override string AddContactPhoto(string local)
        {
            string remote = BucketBase.SDCardPath + "/contacts/" + Path.GetFileName(local);
            return Change(() => Push(local, remote)) == null ? remote : null;
        }

        /// <summary>
        /// remote: the full path of the new photo on the phone.
        /// </summary>
        public override void AddImage(string remote, string local)
        {
            ChangeOrReport(() => Push(local, remote));
        }

        /// <summary>
        /// remote: the photo's file name in the bucket's folder.
        /// </summary>
        public override void AddImage(BucketBase bucket, string remote, string local)
        {
            AddImage(bucket.Path + "/" + remote, local);
        }

        public override long GetTotalPhotoSize()
        {
            long total = 0;
            foreach (PhotoBase photo in Photos)
                total += photo.Size;
            return total;
        }

        private BucketBase FindBucket(string path)
        {
            return Buckets.Find(b => b.Path == path);
        }

        /// <summary>
        /// Runs one shell command that prints nothing when it succeeds.
        /// </summary>
        private void Run(string command)
        {
            string output = mShell.Execute(command).Trim();
            if (output.Length != 0)
                throw new IOException(output);
        }

        private void Push(string local, string remote)
        {
            if (mDevice.Push(local, remote) != TransferResult.Success)
                throw new IOException("adb push " + remote + " failed");
        }

        private void Pull(string remote, string local)
        {
            if (mDevice.Pull(remote, local) != TransferResult.Success)
                throw new IOException("adb pull " + remote + " failed");
        }

        // The phone's shell splits the command line again: quote each path whole.
        private static string Quote(string path)
        {
            return "'" + path.Replace("'", "'\\''") + "'";
        }
    }
}
