using System;

namespace PkgInstaller.Android
{
    /// <summary>
    /// Package is the .apk file installed, or the package name uninstalled.
    /// </summary>
    public class PackageChangedEventArgs : EventArgs
    {
        private string package;

        public PackageChangedEventArgs(string package)
        {
            this.package = package;
        }

        public string Package
        {
            get { return package; }
        }
    }
}
