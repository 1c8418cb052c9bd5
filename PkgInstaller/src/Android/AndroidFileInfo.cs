using System.Drawing;

namespace PkgInstaller.Android
{
    /// <summary>
    /// What an APK's manifest says about its app, and the app's icon.
    /// </summary>
    public class AndroidFileInfo : IPackageInfo
    {
        public string PackageName { get; internal set; }

        public string Version { get; internal set; }

        public string VersionCode { get; internal set; }

        public string Label { get; internal set; }

        public Image Icon { get; internal set; }
    }
}
