/*
 * Install target; the values are 0, 1 and 2, so an unset value means Auto.
 */
namespace PkgInstaller.Android
{
    public enum InstallLocation
    {
        Auto,
        Internal,
        external
    }
}
