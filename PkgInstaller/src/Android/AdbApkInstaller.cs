using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace PkgInstaller.Android
{
    /// <summary>
    /// Installs and uninstalls apps on one device with adb install / adb uninstall.
    /// </summary>
    public class AdbApkInstaller : ApkInstaller
    {
        public AdbApkInstaller(Device device)
            : base(device)
        {
        }

        /// <summary>
        /// package is the local .apk file. isLockApp adds -l, isRecover -r (replace an installed app),
        /// isOnSDCard true -s, false -f (internal memory), null lets the phone choose.
        /// </summary>
        public override InstallResultEnum InstallApp(string package, bool isLockApp, bool isRecover, bool? isOnSDCard)
        {
            if (!File.Exists(package))
                return InstallResultEnum.LoaclAPKFileNoExist;
            List<string> args = new List<string> { "install" };
            if (isLockApp)
                args.Add("-l");
            if (isRecover)
                args.Add("-r");
            if (isOnSDCard.HasValue)
                args.Add(isOnSDCard.Value ? "-s" : "-f");
            args.Add(package);
            InstallResultEnum result = ToInstallResult(Device.Run(args.ToArray()));
            if (result == InstallResultEnum.InstallSucess)
                OnInstalled(new PackageChangedEventArgs(package));
            return result;
        }

        /// <summary>
        /// true once removed, false when adb fails, null when the package is not on the phone.
        /// </summary>
        public override bool? UninstallApp(string package, bool isKeepData)
        {
            // adb answers the same failure for a missing package as for any other, so pm is asked first.
            if (!Lines(shell.Execute("pm list packages " + package)).Contains("package:" + package))
                return null;
            string output = isKeepData ? Device.Run("uninstall", "-k", package) : Device.Run("uninstall", package);
            if (!Lines(output).Contains("Success"))
                return false;
            OnUninstalled(new PackageChangedEventArgs(package));
            return true;
        }

        /// <summary>
        /// adb's answer is a line "Success", or "Failure [CODE...]" (after "adb: failed to install FILE: "
        /// in newer adb); with neither, the file never reached the phone.
        /// </summary>
        internal static InstallResultEnum ToInstallResult(string output)
        {
            if (Lines(output).Contains("Success"))
                return InstallResultEnum.InstallSucess;
            Match failure = Regex.Match(output, @"Failure \[(\w+)");
            switch (failure.Groups[1].Value)
            {
                case "INSTALL_FAILED_ALREADY_EXISTS": return InstallResultEnum.Already_Exists;
                case "INSTALL_FAILED_INSUFFICIENT_STORAGE": return InstallResultEnum.Insufficient_storage;
                case "INSTALL_PARSE_FAILED_NO_CERTIFICATES": return InstallResultEnum.NoCertificates;
                case "INSTALL_FAILED_OLDER_SDK": return InstallResultEnum.Older_SDK;
                case "INSTALL_FAILED_UPDATE_INCOMPATIBLE": return InstallResultEnum.Update_Incompatible;
                default: return failure.Success ? InstallResultEnum.InstallFail : InstallResultEnum.UpLoadAPKFail;
            }
        }

        private static IEnumerable<string> Lines(string output)
        {
            return output.Split('\n').Select(line => line.Trim());
        }
    }
}
