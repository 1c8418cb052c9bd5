using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using PkgInstaller.Android;
using PriviZo.Plugin;
using Xunit;

namespace Tests
{
    // The phone tests set the process-wide ADB_STUB_PHONES, like the other phone tests.
    [Collection("phone")]
    public class PhotosTests : IDisposable
    {
        /// <summary>
        /// A unique folder per test instance.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "t008-" + Guid.NewGuid().ToString("N"));
        private readonly string card;

        public PhotosTests()
        {
            Environment.SetEnvironmentVariable("ADB_STUB_PHONES", Path.Combine(dir, "phones"));
            // The stub serves PHONE1's /sdcard from this folder.
            card = Path.Combine(dir, "phones", "PHONE1", "sdcard");
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        // A blue picture with a red top-left pixel.
        private static string Picture(string file, int width, int height)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (var bitmap = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    g.Clear(Color.Blue);
                // The red corner shows where the top-left ends up after a rotation.
                bitmap.SetPixel(0, 0, Color.Red);
                // JPEG by extension, PNG otherwise.
                bitmap.Save(file, file.EndsWith(".jpg") ? ImageFormat.Jpeg : ImageFormat.Png);
            }
            return file;
        }

        // Photos in several folders, the camera's among them; one album hidden by .nomedia.
        private static string Storage(string root)
        {
            Picture(root + "/DCIM/Camera/IMG_1.jpg", 8, 6);
            Picture(root + "/DCIM/Camera/IMG_2.png", 6, 8);
            Picture(root + "/DCIM/Screenshots/s.png", 4, 4);
            Picture(root + "/Pictures/Trip/t.png", 4, 2);
            Picture(root + "/Hidden/h.png", 2, 2);
            File.WriteAllText(root + "/Hidden/.nomedia", "");
            // Not an image, so not a photo: the tree holds 5 photos.
            File.WriteAllText(root + "/DCIM/readme.txt", "not a photo");
            File.SetLastWriteTime(root + "/DCIM/Camera/IMG_1.jpg", new DateTime(2021, 5, 1, 10, 0, 0));
            // IMG_2 is the older file, so it is listed before IMG_1.
            File.SetLastWriteTime(root + "/DCIM/Camera/IMG_2.png", new DateTime(2020, 5, 1, 10, 0, 0));
            return root;
        }

        private SdcardPhotoService Phone()
        {
            Storage(card);
            return new SdcardPhotoService(new Device("PHONE1"));
        }

        private static BucketBase Bucket(ImageServiceBase service, string name)
        {
            return service.Buckets.SingleOrDefault(b => b.DisplayName == name);
        }

        private static Size Dimensions(string file)
        {
            // Reading through a copy in memory leaves the file unlocked for later writes and
            // deletes.
            using (Image image = Image.FromStream(new MemoryStream(File.ReadAllBytes(file))))
                return image.Size;
        }

        [Fact]
        public void MountedStorageGivesAlbumsAndPhotosAndThumbnailsOnDemand()
        {
            using (var service = new MountedPhotoService(Storage(Path.Combine(dir, "mounted"))))
            {
                service.LoadImages();
                // Albums take their folder's name, and the hidden one is still listed. DCIM holds
                // no picture itself and is not an album.
                Assert.Equal(new[] { "Camera", "Hidden", "Screenshots", "Trip" }, service.Buckets.Select(b => b.DisplayName).OrderBy(n => n));
                Assert.Equal(5, service.Photos.Count);
                BucketBase camera = Bucket(service, "Camera");
                Assert.Equal(new[] { "IMG_2.png", "IMG_1.jpg" }, camera.Photos.Select(p => Path.GetFileName(p.RemotePath)));
                PhotoBase photo = camera.Photos[1];
                Assert.Same(camera, photo.Bucket);
                Assert.Equal(new DateTime(2021, 5, 1, 10, 0, 0), photo.Date);
                Assert.Equal(new FileInfo(photo.RemotePath).Length, photo.Size);
                Assert.False(Bucket(service, "Hidden").Visible);

                // Mounted storage makes thumbnails only on demand; the phone service loads them
                // all up front.
                Assert.Null(photo.Thumbnail);
                Thumbnail thumbnail = service.DownloadThumbnail(photo);
                Assert.Same(thumbnail, photo.Thumbnail);
                Assert.True(thumbnail.IsLoaded && File.Exists(thumbnail.Path));
                // An 8×6 picture keeps its size, not scaled up.
                Assert.Equal(new Size(8, 6), thumbnail.ThumbImage.Size);
            }
        }

        // Every change through the service, each seen in the next load and raising Refresh.
        private void ChangeAlbumsAndPhotos(ImageServiceBase service)
        {
            service.LoadImages();
            int albums = service.Buckets.Count, refreshes = 0;
            string errors = "";
            service.Refresh += (s, e) => refreshes++;
            service.ServiceError += (s, e) => errors += e.Message;
            string local = Picture(Path.Combine(dir, "new.png"), 5, 3);

            BucketBase album = service.AddBucket("Album", true);
            Assert.NotNull(album);
            // A second album of the same name is refused with null, raising neither Refresh nor
            // ServiceError.
            Assert.Null(service.AddBucket("Album", true));
            service.AddImage(album, "new.png", local);
            service.LoadImages();
            Assert.Equal(1, Bucket(service, "Album").Count);

            service.EditBucket(Bucket(service, "Album"), "Renamed", false);
            service.LoadImages();
            Assert.Null(Bucket(service, "Album"));
            Assert.False(Bucket(service, "Renamed").Visible);

            service.MovePhoto(Bucket(service, "Trip").Photos[0], Bucket(service, "Renamed"));
            service.LoadImages();
            // Moving Trip's only photo leaves it empty, and an empty folder is no album.
            Assert.Null(Bucket(service, "Trip"));
            Assert.Equal(2, Bucket(service, "Renamed").Count);

            Func<PhotoBase> added = () => Bucket(service, "Renamed").Photos.Single(p => p.RemotePath.EndsWith("new.png"));
            // 5×3 turned right is 3×5.
            Assert.True(service.RotatePhoto(added(), RotateDirect.Right));
            service.LoadImages();
            service.FillDetail(added());
            Assert.Equal(new Size(3, 5), Dimensions(added().LocalPath));
            Assert.True(service.RotatePhoto(added(), RotateDirect.Left));
            service.LoadImages();
            PhotoBase photo = added();
            service.FillDetail(photo);
            Assert.Equal(new Size(5, 3), Dimensions(photo.LocalPath));

            // Overwrites the local copy with a 9×9 picture; EditPhoto then writes it back, so the
            // listed size changes.
            Picture(photo.LocalPath, 9, 9);
            string message;
            Assert.True(service.EditPhoto(photo, out message));
            service.LoadImages();
            Assert.Equal(new FileInfo(photo.LocalPath).Length, added().Size);

            Assert.True(service.RemoveImage(added()));
            service.LoadImages();
            Assert.Equal(new[] { "t.png" }, Bucket(service, "Renamed").Photos.Select(p => Path.GetFileName(p.RemotePath)));

            service.RemoveBucket(Bucket(service, "Renamed"));
            service.LoadImages();
            Assert.Null(Bucket(service, "Renamed"));
            // Trip is gone, and Album, later Renamed, was added and then removed: a net loss of
            // one.
            Assert.Equal(albums - 1, service.Buckets.Count);
            // One Refresh for each successful change: add album, add image, edit, move, two
            // rotations, edit photo, remove image, remove album. LoadImages raises none.
            Assert.Equal(9, refreshes);
            Assert.Equal("", errors);
        }

        [Fact]
        public void MountedStorageChangesShowInTheNextLoad()
        {
            using (var service = new MountedPhotoService(Storage(Path.Combine(dir, "mounted"))))
                ChangeAlbumsAndPhotos(service);
        }

        [Fact]
        public void PhoneCardLoadsChangesAndTakesContactPhotosAndWallpaper()
        {
            using (SdcardPhotoService service = Phone())
            {
                service.LoadImages();
                Assert.Equal(new[] { "Camera", "Hidden", "Screenshots", "Trip" }, service.Buckets.Select(b => b.DisplayName).OrderBy(n => n));
                PhotoBase photo = Bucket(service, "Camera").Photos.Single(p => p.RemotePath == "/sdcard/DCIM/Camera/IMG_1.jpg");
                Assert.Equal(new DateTime(2021, 5, 1, 10, 0, 0), photo.Date);
                Assert.Equal(new FileInfo(card + "/DCIM/Camera/IMG_1.jpg").Length, photo.Size);
                // The phone service loads every thumbnail during LoadImages.
                Assert.All(service.Photos, p => Assert.True(p.Thumbnail.IsLoaded));
                Assert.Equal(new Size(8, 6), photo.Thumbnail.ThumbImage.Size);

                Assert.True(service.SetWallPaper(photo));
                Assert.True(File.Exists(card + "/wallpaper/IMG_1.jpg"));
                // Copies into /sdcard/contacts and returns the path on the phone.
                Assert.Equal("/sdcard/contacts/c.png", service.AddContactPhoto(Picture(Path.Combine(dir, "c.png"), 3, 3)));
                Assert.True(File.Exists(card + "/contacts/c.png"));

                ChangeAlbumsAndPhotos(service);
                long onCard = Directory.GetFiles(card, "*", SearchOption.AllDirectories)
                    .Where(f => f.EndsWith(".png") || f.EndsWith(".jpg")).Sum(f => new FileInfo(f).Length);
                // Counts every PNG and JPEG on the card: hidden albums, the wallpaper and contact
                // copies too.
                Assert.Equal(onCard, service.GetTotalPhotoSize());
            }
        }

        [Fact]
        public void FileDateTimeSorterPutsOlderFilesFirst()
        {
            Directory.CreateDirectory(dir);
            FileInfo[] files = new[] { 2022, 2019, 2021 }.Select(year =>
            {
                string file = Path.Combine(dir, year + ".txt");
                File.WriteAllText(file, "");
                File.SetLastWriteTime(file, new DateTime(year, 1, 1));
                return new FileInfo(file);
            }).ToArray();
            // Oldest first, whatever the order of names or input.
            Array.Sort(files, new FileDateTimeSorter());
            Assert.Equal(new[] { "2019.txt", "2021.txt", "2022.txt" }, files.Select(f => f.Name));
        }

        [Fact]
        public void NomediaFileHidesAnAlbumAndShowingRemovesIt()
        {
            using (SdcardPhotoService service = Phone())
            {
                service.LoadImages();
                BucketBase hidden = Bucket(service, "Hidden");
                Assert.False(hidden.Visible);
                Assert.Equal(1, hidden.Count);
                // Showing an album deletes its .nomedia file.
                service.EditBucket(hidden, "Hidden", true);
                Assert.False(File.Exists(card + "/Hidden/.nomedia"));
                service.LoadImages();
                Assert.True(Bucket(service, "Hidden").Visible);
                // Adding a hidden album writes a .nomedia into it.
                Assert.False(service.AddBucket("Secret", false).Visible);
                Assert.True(File.Exists(card + "/Secret/.nomedia"));
            }
        }

        [Fact]
        public void TakenNamesAreRefused()
        {
            using (var service = new MountedPhotoService(Storage(Path.Combine(dir, "mounted"))))
            {
                service.LoadImages();
                string error = null;
                service.ServiceError += (s, e) => error = e.Message;
                BucketBase camera = Bucket(service, "Camera");
                // True when an album other than camera already has the name.
                Assert.True(service.CheckBucketExsists(camera, "Screenshots"));
                Assert.False(service.CheckBucketExsists(camera, "Other"));
                // DCIM is refused because the folder exists, though it is not an album.
                Assert.Null(service.AddBucket("DCIM", true));

                // A taken name raises ServiceError and moves nothing: Camera keeps 2 photos and
                // Screenshots 1.
                service.EditBucket(camera, "Screenshots", true);
                Assert.NotNull(error);
                service.LoadImages();
                Assert.Equal(2, Bucket(service, "Camera").Count);
                Assert.Equal(1, Bucket(service, "Screenshots").Count);
            }
        }

        [Fact]
        public void RotationTurnsThePixels()
        {
            string root = Storage(Path.Combine(dir, "mounted"));
            using (var service = new MountedPhotoService(root))
            {
                service.LoadImages();
                PhotoBase trip = Bucket(service, "Trip").Photos[0];
                Func<Bitmap> read = () => new Bitmap(new MemoryStream(File.ReadAllBytes(trip.RemotePath)));
                // 4×2 turned right is 2×4, with the red top-left moved to the top-right (1, 0).
                service.RotatePhoto(trip, RotateDirect.Right);
                using (Bitmap b = read())
                    Assert.Equal(new[] { 2, 4, Color.Red.ToArgb() }, new[] { b.Width, b.Height, b.GetPixel(1, 0).ToArgb() });
                service.RotatePhoto(trip, RotateDirect.Left);
                // Net one turn left from the original: red at the bottom-left (0, 3).
                service.RotatePhoto(trip, RotateDirect.Left);
                using (Bitmap b = read())
                    Assert.Equal(new[] { 2, 4, Color.Red.ToArgb() }, new[] { b.Width, b.Height, b.GetPixel(0, 3).ToArgb() });

                PhotoBase jpeg = Bucket(service, "Camera").Photos.Single(p => p.RemotePath.EndsWith(".jpg"));
                // An 8×6 JPEG becomes 6×8 and stays JPEG.
                service.RotatePhoto(jpeg, RotateDirect.Left);
                using (Image image = Image.FromStream(new MemoryStream(File.ReadAllBytes(jpeg.RemotePath))))
                    Assert.Equal(new[] { 6, 8, 1 }, new[] { image.Width, image.Height, image.RawFormat.Equals(ImageFormat.Jpeg) ? 1 : 0 });
            }
        }
    }
}
