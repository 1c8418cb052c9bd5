/*
 * Action codes for running shell commands and for pushing or pulling files.
 */
namespace PkgInstaller.Android
{
    internal enum ShellAction
    {
        ExecShell = 1
    }

    internal enum TransferAction
    {
        PushFile = 1,
        PullFile = 2
    }
}
