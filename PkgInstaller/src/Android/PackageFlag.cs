/*
 * Packet flags: each named value is a single bit except Unknow, which is 0.
 */
namespace PkgInstaller.Android
{
    public enum PackageFlag
    {
        Client = 2,
        Server = 4,
        NeedPostBack = 8,
        CreateLongConnection = 0x10,
        CloseCurrentConnection = 0x20,
        CancelSend = 0x40,
        Unknow = 0
    }
}
