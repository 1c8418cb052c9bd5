/*
 * Result codes for channel and device operations: Success is 0 and so is also the default value,
 * while failures mostly step by hundreds, some written in hex (0x190 is 400, 0x3e8 is 1000).
 */
namespace PkgInstaller.Android
{
    public enum ErrorCode
    {
        ReadError = 100,
        WriteError = 200,
        ReplyError = 300,
        NoConnect = 0x190,
        TransferFail = 500,
        TransferUnknown = 600,
        UserCancel = 700,
        InvalidArgument = 800,
        RemoteFileNotExists = 900,
        LocalFileNotExists = 0x3e8,
        CantReadFile = 0x44c,
        CantWriteFile = 1400,
        NoEnoughSpace = 0x4b0,
        CantCreatRemoteDirectory = 0x514,
        CantStartServer = 1400,
        InstallDaemonError = 0x5dc,
        WifiPasswordError = 0x640,
        /// <summary>
        /// WifiDisableError (0x64A = 1610) and WifiConnectFail (0x654 = 1620) step by ten after
        /// WifiPasswordError at 1600.
        /// </summary>
        WifiDisableError = 0x64A,
        WifiConnectFail = 0x654,
        /// <summary>
        /// AdbOffLine and AdbNoDebug sit apart from the other codes at 0xf001 (61441) and 0xf002
        /// (61442).
        /// </summary>
        AdbOffLine = 0xf001,
        AdbNoDebug = 0xf002,
        WaitForConfirm = 1700,
        DaemonNotReady = 0x708,
        StartDeamonFail = 0x76c,
        Success = 0
    }
}
