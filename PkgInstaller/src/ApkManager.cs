/*
 * Registers or removes Explorer open commands for .apk and .npk files, choosing what to do from
 * the '*'-separated parts of the process command line. The constructor does all the work. Three
 * parts pass an action and an existing file to SwichToDo, two parts choose silent registration or
 * removal, and one part registers both types. Registration writes the shell\open\command key under
 * each extension in HKEY_CLASSES_ROOT, and removal deletes those keys from the inside out.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

namespace PkgInstaller
{
    public partial class ApkManager
    {
        #region DLL导入
        //加载 shell32.dll 文件
        [DllImport("shell32.dll")]
        public static extern void SHChangeNotify(Int32 wEventId, Int32 uFlags, Int32 dwItem1, Int32 dwItem2);


        #endregion
        #region 构造函数

        public ApkManager()
        {
            // Environment.CommandLine includes the executable as the first part. For example,
            // x.exe *A* C:\a.apk splits into "x.exe ", "A" and " C:\a.apk", which yields action
            // "A" and file "C:\a.apk" after trimming.
            string[] parts = Environment.CommandLine.Split(new char[] { '*' });
            string file = "";
            if (parts.Length == 3)
            {
                // Only spaces are trimmed, so quotes or tabs around a part stay and can make
                // File.Exists return false.
                string action = ((parts[1]).TrimEnd(' ')).TrimStart(' ');
                file = ((parts[2]).TrimEnd(' ')).TrimStart(' ');
                if (File.Exists(file))
                    SwichToDo(action, file);
            }
            else if (parts.Length == 2)
            {
                string option = ((parts[1]).TrimEnd(' ')).TrimStart(' ');
                // Options other than "silentInstall" and "uninstall", and command lines with four
                // or more parts, change nothing.
                if (option == "silentInstall")
                {
                    RegisterApkFile(true);
                    RegisterNPKFile(true);
                }
                else
                {
                    if (option == "uninstall")
                    {
                        DeleteApkResister();
                        DeleteNPKResister();
                    }
                }


            }
            else if (parts.Length <= 1)
            {
                // A command line with no '*' splits into one part, so both file types are
                // registered.
                RegisterApkFile(false);
                RegisterNPKFile(false);
            }

        }
        #endregion

        const string EXTEND = ".apk";
        const string APPNAME = "APK Installer";
        const string APPTEXT = "示例助手APK安装器";
        private void RegisterApkFile(bool isSlient)
        {
            RegistryKey register = Registry.ClassesRoot;
            RegistryKey command;
            // CreateSubKey opens a key that already exists, so running this again only rewrites
            // the command value.
            RegistryKey ext = register.CreateSubKey(EXTEND), shell = ext.CreateSubKey("shell"), open = shell.CreateSubKey("open");
            command = open.CreateSubKey("command");
            // The empty name sets the key's default value, which is the command run on open.
            // Quoting %1 keeps a path with spaces as a single argument.
            command.SetValue("", System.Windows.Forms.Application.StartupPath + "\\ApkInstaller.exe" + " \"%1\" ");
            command.Close();
            open.Close();
            shell.Close();
            ext.Close();
            register.Close();
            register.Dispose();

        }


        private void DeleteApkResister()
        {
            try
            {
                RegistryKey register = Registry.ClassesRoot;
                // Each parent is opened writable because DeleteSubKey needs write access on the
                // parent and fails on a key that still has subkeys.
                RegistryKey parent = register.OpenSubKey(EXTEND + "\\shell" + "\\open", true);
                // Passing false means an already-missing child raises no error. A missing parent,
                // however, makes OpenSubKey return null, so the next call throws and the empty
                // catch stops the removal at that step without a report.
                parent.DeleteSubKey("command", false);
                parent.Close();
                // Each key is deleted from its own parent, innermost first.
                parent = register.OpenSubKey(EXTEND + "\\shell", true);
                parent.DeleteSubKey("open", false);
                parent.Close();
                parent = register.OpenSubKey(EXTEND, true);
                parent.DeleteSubKey("shell", false);
                parent.Close();
                register.DeleteSubKey(EXTEND, false);
                register.Close();
                register.Dispose();
            }
            catch { }
        }

        const string EXTENDNPK = ".npk";
        const string NPKNAME = "NPK Installer";
        const string NPKTEXT = "示例助手NPK安装器";
        /// <summary>
        /// Same as RegisterApkFile, but for the .npk extension, pointing at the same executable.
        /// </summary>
        private void RegisterNPKFile(bool isSlient)
        {
            RegistryKey register = Registry.ClassesRoot;
            RegistryKey command;
            RegistryKey ext = register.CreateSubKey(EXTENDNPK), shell = ext.CreateSubKey("shell"), open = shell.CreateSubKey("open");
            command = open.CreateSubKey("command");
            command.SetValue("", System.Windows.Forms.Application.StartupPath + "\\ApkInstaller.exe" + " \"%1\" ");
            command.Close();
            open.Close();
            shell.Close();
            ext.Close();
            register.Close();
            register.Dispose();

        }

        /// <summary>
        /// Removes the .npk keys in the same order as DeleteApkResister.
        /// </summary>
        private void DeleteNPKResister()
        {
            try
            {
                RegistryKey register = Registry.ClassesRoot;
                RegistryKey parent = register.OpenSubKey(EXTENDNPK + "\\shell" + "\\open", true);
                parent.DeleteSubKey("command", false);
                parent.Close();
                parent = register.OpenSubKey(EXTENDNPK + "\\shell", true);
                parent.DeleteSubKey("open", false);
                parent.Close();
                parent = register.OpenSubKey(EXTENDNPK, true);
                parent.DeleteSubKey("shell", false);
                parent.Close();
                register.DeleteSubKey(EXTENDNPK, false);
                register.Close();
                register.Dispose();
            }
            catch { }
        }
    }
}
