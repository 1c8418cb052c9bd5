using System;
using System.IO;
using System.IO.Compression;

namespace PkgInstaller {
    /// <summary>
    /// A package laid out in tempPath: an .npk is a zip and is unpacked there; an .apk is a package of one
    /// app and is copied there.
    /// </summary>
    class ZipFileInfo {
        public ZipFileInfo(string file, string tempPath) {
            Directory.CreateDirectory(tempPath);
            if (string.Equals(Path.GetExtension(file), ".apk", StringComparison.OrdinalIgnoreCase))
                File.Copy(file, Path.Combine(tempPath, Path.GetFileName(file)));
            else
                ZipFile.ExtractToDirectory(file, tempPath);
        }
    }
}
