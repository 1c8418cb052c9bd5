/*
 * Install and uninstall outcomes: InstallSucess is 0 and InstallFail is -1, codes 1 to 9 name
 * specific install outcomes, and 10 and 11 cover uninstall.
 */
namespace PkgInstaller.Android
{
    public enum InstallResultEnum
    {
        Already_Exists = 5,
        Insufficient_storage = 2,
        InstallFail = -1,
        InstallSucess = 0,
        LoaclAPKFileNoExist = 3,
        NoCertificates = 4,
        Older_SDK = 7,
        Update_Incompatible = 6,
        UpLoadAPKFail = 1,
        UpLoadNPKDataFail = 9,
        UninstallFail = 11,
        UninstallSuccess = 10,
        WaitForConfirm = 8
    }
}
