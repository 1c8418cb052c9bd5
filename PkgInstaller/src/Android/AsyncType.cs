/*
 * Picks asynchronous sending, receiving, or both, where Both = 3 = SendAsync | ReceiveAsync.
 */
namespace PkgInstaller.Android
{
    public enum AsyncType
    {
        SendAsync = 1,
        ReceiveAsync = 2,
        Both = 3
    }
}
