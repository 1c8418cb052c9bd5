/*
 * Read-only package identity; even VersionCode is exposed as a string.
 */
namespace PkgInstaller.Android
{
    using System;

    public interface IPackageInfo
    {
        string PackageName { get; }

        string Version { get; }

        string VersionCode { get; }
    }
}
