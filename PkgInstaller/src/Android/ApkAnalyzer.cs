using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Text.RegularExpressions;

namespace PkgInstaller.Android
{
    /// <summary>
    /// Reads an APK's manifest with Debian's aapt (aapt dump badging) and its icon from the APK itself.
    /// </summary>
    public class ApkAnalyzer : IFileInfoAnalyzer
    {
        /// <summary>
        /// null when aapt cannot read the file as an APK.
        /// </summary>
        public AndroidFileInfo Analyze(string file)
        {
            int exitCode;
            string badging = AndroidImplement.Execute("aapt", new string[] { "dump", "badging", file }, out exitCode);
            if (exitCode != 0)
                return null;
            AndroidFileInfo info = new AndroidFileInfo();
            info.PackageName = Value(badging, @"^package: name='([^']*)'");
            info.VersionCode = Value(badging, @"^package: .*versionCode='([^']*)'");
            info.Version = Value(badging, @"^package: .*versionName='([^']*)'");
            info.Label = Value(badging, @"^application-label:'(.*)'$");
            string icon = Value(badging, @"^application: .*icon='([^']*)'");
            if (icon != null)
                info.Icon = ReadIcon(file, icon);
            return info;
        }

        private static string Value(string badging, string pattern)
        {
            Match match = Regex.Match(badging, pattern, RegexOptions.Multiline);
            return match.Success ? match.Groups[1].Value : null;
        }

        private static Image ReadIcon(string apk, string entryName)
        {
            using (ZipArchive zip = ZipFile.OpenRead(apk))
            {
                ZipArchiveEntry entry = zip.GetEntry(entryName);
                if (entry == null)
                    return null;
                // Image keeps reading its stream, so the bytes stay in memory after the zip closes.
                MemoryStream data = new MemoryStream();
                using (Stream stream = entry.Open())
                    stream.CopyTo(data);
                try
                {
                    return Image.FromStream(data);
                }
                catch (ArgumentException)
                {
                    // a vector (XML) icon is no bitmap
                    return null;
                }
            }
        }
    }
}
