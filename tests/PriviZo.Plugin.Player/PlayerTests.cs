using System.Collections.Generic;
using Media;
using PriviZo.Plugin;
using Xunit;

namespace Tests
{
    public class PlayerTests
    {
        [Fact]
        public void SortersOrderByTitleOrNameWithUnnamedFirst()
        {
            // An untitled track comes first; the others follow by title.
            var tracks = new List<Track> { new Track { Title = "b" }, new Track(), new Track { Title = "A" } };
            tracks.Sort(Track.Sorter);
            Assert.Equal(new[] { null, "A", "b" }, tracks.ConvertAll(t => t.Title));

            var albums = new List<Album> { new Album { Name = "b" }, new Album { Name = "a" }, new Album() };
            albums.Sort(AlbumSorter.Instance);
            Assert.Equal(new[] { null, "a", "b" }, albums.ConvertAll(a => a.Name));

            var artists = new List<Artist> { new Artist { Name = "b" }, new Artist(), new Artist { Name = "a" } };
            artists.Sort(ArtistSorter.Instance);
            Assert.Equal(new[] { null, "a", "b" }, artists.ConvertAll(a => a.Name));

            var videos = new List<Video> { new Video(), new Video { Name = "b" }, new Video { Name = "a" } };
            videos.Sort(VideoSorter.Instance);
            Assert.Equal(new[] { null, "a", "b" }, videos.ConvertAll(v => v.Name));
        }

        [Fact]
        public void DictKeepsOneEntryPerKeyAndArrayWritesItsItemsInTags()
        {
            var dict = new Dict();
            var last = new TypedValue();
            dict["name"] = new TypedValue();
            dict["size"] = new TypedValue();
            // Setting an existing key replaces its value in place: still 2 entries, and "name"
            // keeps index 0.
            dict["name"] = last;
            Assert.Equal(2, dict.Count);
            Assert.Equal("name", dict[0].Key);
            Assert.Same(last, dict[0].TValue);

            var array = new ValueArray<string> { "<integer>1</integer>", "<integer>2</integer>" };
            // The items are written back to back between "<array>\n" and "</array>\n".
            Assert.Equal("<array>\n<integer>1</integer><integer>2</integer></array>\n", array.ToString());
        }

        [Fact]
        public void DownloadManagerKeepsItsConfigBesideTheDownloads()
        {
            Assert.Equal(System.IO.Path.GetDirectoryName(Global.globalDownPath), PriviZo.Plugin.Downloader.DownLoadManage.downLoadCfgdbdir);
        }
    }
}
