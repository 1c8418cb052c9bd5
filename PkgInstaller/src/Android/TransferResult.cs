/*
 * Transfer states; Success is 0, so it is also the default value.
 */
namespace PkgInstaller.Android
{
    public enum TransferResult
    {
        Success,
        Fail,
        Cancel,
        Transfering,
        Unknown
    }
}
