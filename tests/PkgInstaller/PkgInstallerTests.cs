using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using AXMLResourceParser;
using PkgInstaller;
using PkgInstaller.Android;
using Xunit;

namespace Tests
{
    // Tests with stand-in phones set the process-wide ADB_STUB_PHONES, so they share one collection.
    [Collection("phone")]
    public class PkgInstallerTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder and phone
        /// set.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "t007-" + Guid.NewGuid().ToString("N"));
        private readonly string phones;

        public PkgInstallerTests()
        {
            phones = Path.Combine(dir, "phones");
            Directory.CreateDirectory(phones);
            // Each subfolder of phones counts as one connected phone, with the folder name as its
            // serial.
            Environment.SetEnvironmentVariable("ADB_STUB_PHONES", phones);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// The path is appended as plain text, so it must start with "/" to land inside the phone
        /// folder. Creating the folder is what connects the phone.
        /// </summary>
        private string Phone(string serial, string path = "")
        {
            return Directory.CreateDirectory(Path.Combine(phones, serial)).FullName + path;
        }

        private static int Run(string program, string args, string registry = null)
        {
            // EnvironmentVariables can only be changed when UseShellExecute is false.
            var info = new ProcessStartInfo(program, args) { UseShellExecute = false };
            if (registry != null)
                info.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
            using (Process process = Process.Start(info))
            {
                if (!process.WaitForExit(60000))
                    process.Kill();
                // Returns -1 when the process was killed after 60 s and has not exited yet.
                return process.HasExited ? process.ExitCode : -1;
            }
        }

        // A tiny APK made by aapt, with a PNG icon.
        private string Apk(string package, string label)
        {
            string src = Path.Combine(dir, package);
            Directory.CreateDirectory(Path.Combine(src, "res", "drawable"));
            using (var icon = new Bitmap(16, 16))
                icon.Save(Path.Combine(src, "res", "drawable", "icon.png"), ImageFormat.Png);
            File.WriteAllText(Path.Combine(src, "AndroidManifest.xml"), "<manifest xmlns:android=\"http://schemas.android.com/apk/res/android\" package=\"" + package
                + "\" android:versionName=\"1.2\"><application android:label=\"" + label + "\" android:icon=\"@drawable/icon\"/></manifest>");
            // Requires aapt on the PATH and the framework resources at this fixed path. The APK
            // ends up next to its source folder as dir/<package>.apk.
            Assert.Equal(0, Run("aapt", "package -M " + src + "/AndroidManifest.xml -S " + src + "/res -I /usr/share/android-framework-res/framework-res.apk -F " + src + ".apk"));
            return src + ".apk";
        }

        // game.apk with its data folder game/, and notes.apk.
        private string Npk()
        {
            string content = Path.Combine(dir, "npk");
            Directory.CreateDirectory(Path.Combine(content, "game", "games"));
            File.Copy(Apk("com.example.game", "Game"), Path.Combine(content, "game.apk"));
            File.Copy(Apk("com.example.notes", "Notes"), Path.Combine(content, "notes.apk"));
            File.WriteAllText(Path.Combine(content, "game", "games", "level1.dat"), "level 1");
            // The apps sit at the root of the ZIP. The folder game/ holds the data that belongs to
            // game.apk.
            ZipFile.CreateFromDirectory(content, Path.Combine(dir, "demo.npk"));
            return Path.Combine(dir, "demo.npk");
        }

        private static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        // Runs the action as the program does; returns the package dialog's rows (name, version, status) as
        // last seen. onDialog gets each other window once; finish clicks Finish instead of waiting 5 s.
        private List<string[]> Open(string action, string file, Action<Form> onDialog = null, bool finish = true)
        {
            var rows = new List<string[]>();
            var seen = new HashSet<Form>();
            // SwichToDo only returns once its windows are closed, so the test closes them and
            // answers dialogs from the Idle event.
            EventHandler idle = delegate
            {
                // Closing a form changes OpenForms, so the loop walks a copy.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (form is NkgInfoForm)
                    {
                        var view = (ListView)form.Controls["view"];
                        // The fourth field is the icon list's size, not a column. "2" therefore
                        // means one icon for each app.
                        rows = view.Items.Cast<ListViewItem>().Select(i => new[] { i.Text, i.SubItems[1].Text, i.SubItems[2].Text, view.SmallImageList.Images.Count.ToString() }).ToList();
                        // && binds tighter than ||. VIEW closes at once. Otherwise the dialog
                        // closes only once Finish shows, or by itself when finish is false.
                        if (action == "VIEW" || finish && form.Controls["btnFinish"].Visible)
                            form.Close();
                    }
                    else if (form.Visible && seen.Add(form) && onDialog != null)
                        onDialog(form);
                }
            };
            Application.Idle += idle;
            // Application.Idle is static, so the handler is removed even on failure; otherwise it
            // would keep acting in later tests.
            try { ApkManager.SwichToDo(action, file); }
            finally { Application.Idle -= idle; }
            return rows;
        }

        [Fact]
        public void RegistersAndRemovesTheOpenCommand()
        {
            string exe = typeof(ApkManager).Assembly.Location, registry = Path.Combine(dir, "registry");
            // Mono keeps HKEY_CLASSES_ROOT as folders under MONO_REGISTRY_PATH/ClassesRoot, values in values.xml.
            Func<string, bool> registered = ext =>
            {
                string values = Path.Combine(registry, "ClassesRoot", ext, "shell", "open", "command", "values.xml");
                var xml = new System.Xml.XmlDocument();
                if (File.Exists(values))
                    xml.Load(values);
                // The command must end exactly in the quoted "%1" followed by one trailing space.
                return File.Exists(values) && xml.DocumentElement.InnerText.EndsWith("ApkInstaller.exe \"%1\" ");
            };
            // The steps share one registry and run in order: no argument registers, *uninstall
            // removes, and *silentInstall registers again.
            foreach (var step in new[] { Tuple.Create("", true), Tuple.Create("*uninstall", false), Tuple.Create("*silentInstall", true) })
            {
                Assert.Equal(0, Run("mono", exe + " " + step.Item1, registry));
                Assert.Equal(step.Item2, registered(".apk"));
                Assert.Equal(step.Item2, registered(".npk"));
                // uninstall leaves no empty keys behind
                Assert.Equal(step.Item2, Directory.Exists(Path.Combine(registry, "ClassesRoot", ".apk")) || Directory.Exists(Path.Combine(registry, "ClassesRoot", ".npk")));
            }
        }

        [Fact]
        public void ViewListsTheAppsAndOnlyActionWordsOpenIt()
        {
            string npk = Npk();
            var rows = Open("VIEW", npk);
            // In view mode the status column stays empty.
            Assert.Equal(new[] { "Game|1.2||2", "Notes|1.2||2" }, rows.Select(r => string.Join("|", r)));
            // Action words are case-sensitive. An unknown word opens no window and so gives no
            // rows.
            Assert.Empty(Open("view", npk));
            Assert.Empty(Open("2", npk));
            // a missing file opens nothing, so the program ends by itself
            Assert.Equal(0, Run("mono", typeof(ApkManager).Assembly.Location + " *VIEW*" + Path.Combine(dir, "none.npk")));
        }

        [Fact]
        public void InstallPutsAppsAndDataOnThePhoneThenReportsAlreadyInstalled()
        {
            string npk = Npk(), phone = Phone("P1");
            var watch = Stopwatch.StartNew();
            var rows = Open("INSTALL", npk, finish: false);
            // Without Finish the dialog closes itself after about 5 s. The lower bound of 4 s
            // shows that this wait took place.
            Assert.InRange(watch.Elapsed.TotalSeconds, 4, 30);
            Assert.Equal(new[] { "Installed", "Installed" }, rows.Select(r => r[2]));
            Assert.True(File.Exists(phone + "/data/app/com.example.game.apk"));
            Assert.True(File.Exists(phone + "/data/app/com.example.notes.apk"));
            // The data folder named after the app maps onto /sdcard: game/games/level1.dat goes to
            // /sdcard/games/level1.dat.
            Assert.Equal("level 1", File.ReadAllText(phone + "/sdcard/games/level1.dat"));
            Assert.Equal(new[] { "Already installed", "Already installed" }, Open("INSTALL", npk).Select(r => r[2]));
        }

        [Fact]
        public void UninstallRemovesTheAppsAndReportsOnesNotThere()
        {
            string npk = Npk(), phone = Phone("P1");
            // This APK was left in dir by Apk() while Npk() built the package. Only game is
            // installed.
            Assert.Equal(InstallResultEnum.InstallSucess, ApkInstaller.GetInstaller(new Device("P1")).InstallApp(Path.Combine(dir, "com.example.game.apk"), false, false, null));
            // game is removed. notes was never on the phone, so it is reported as not installed.
            Assert.Equal(new[] { "Uninstalled", "Not installed" }, Open("UNINSTALL", npk).Select(r => r[2]));
            Assert.Empty(Directory.GetFiles(phone + "/data/app"));
        }

        [Fact]
        public void NoPhoneAsksUntilOneAppearsOrCancelAndSeveralPhonesAskWhich()
        {
            string apk = Apk("com.example.notes", "Notes");
            var dialogs = new List<string>();
            // While no phone is present the dialog keeps asking. Connecting one and pressing Retry
            // lets the install go ahead.
            Open("INSTALL", apk, form => { dialogs.Add(form.Name); Phone("P1"); Click(form, "btnRetry"); });
            Assert.True(File.Exists(Phone("P1", "/data/app/com.example.notes.apk")));

            Directory.Delete(Phone("P1"), true);
            // Cancel installs nothing, so no row gets a status.
            Assert.Empty(Open("INSTALL", apk, form => { dialogs.Add(form.Name); Click(form, "btnCancel"); }).Where(r => r[2] != ""));

            Phone("A");
            Phone("B");
            // Index 1 picks phone B. The asserts below check that A stays untouched.
            Open("INSTALL", apk, form => { dialogs.Add(form.Name); ((ComboBox)form.Controls["cmbDevices"]).SelectedIndex = 1; Click(form, "btnOK"); });
            Assert.Equal(new[] { "NoDeviceForm", "NoDeviceForm", "MultiDevicesForm" }, dialogs);
            Assert.False(Directory.Exists(Phone("A", "/data")));
            Assert.True(File.Exists(Phone("B", "/data/app/com.example.notes.apk")));
        }

        [Fact]
        public void WifiPhoneIsListedOnceConnected()
        {
            Phone("P1");
            // A serial of the form address:port is listed only after Connect to that address.
            // Connect adds port 5555, and an address with no such folder fails.
            Phone("10.0.0.2:5555");
            var adb = new AndroidImplement();
            Assert.Equal(new[] { "P1" }, USBDeviceDetector.Instance.GetDevices().Select(d => d.DeviceId));
            Assert.False(adb.Connect("10.0.0.3"));
            Assert.True(adb.Connect("10.0.0.2"));
            Assert.Equal(new[] { "10.0.0.2:5555", "P1" }, USBDeviceDetector.Instance.GetDevices().Select(d => d.DeviceId));
        }

        /// <summary>
        /// An unknown Failure code maps to InstallFail. Output with neither Success nor Failure
        /// maps to UpLoadAPKFail.
        /// </summary>
        [Theory]
        [InlineData("Performing Streamed Install\r\nSuccess\r\n", InstallResultEnum.InstallSucess)]
        [InlineData("adb: failed to install a.apk: Failure [INSTALL_FAILED_ALREADY_EXISTS: Attempt to re-install a without first uninstalling.]", InstallResultEnum.Already_Exists)]
        [InlineData("\tpkg: /data/local/tmp/a.apk\nFailure [INSTALL_FAILED_INSUFFICIENT_STORAGE]\n", InstallResultEnum.Insufficient_storage)]
        [InlineData("Failure [INSTALL_PARSE_FAILED_NO_CERTIFICATES: no certificates]", InstallResultEnum.NoCertificates)]
        [InlineData("Failure [INSTALL_FAILED_OLDER_SDK]", InstallResultEnum.Older_SDK)]
        [InlineData("Failure [INSTALL_FAILED_UPDATE_INCOMPATIBLE]", InstallResultEnum.Update_Incompatible)]
        [InlineData("Failure [INSTALL_FAILED_DEXOPT]", InstallResultEnum.InstallFail)]
        [InlineData("adb: device 'X' not found", InstallResultEnum.UpLoadAPKFail)]
        public void AdbAnswersMapOntoInstallResults(string answer, InstallResultEnum result)
        {
            Assert.Equal(result, AdbApkInstaller.ToInstallResult(answer));
        }

        [Fact]
        public void PackageLayoutGivesAppsInNameOrderWithTheirSdCardData()
        {
            using (var npk = new NPKFileInfo(Npk()))
            {
                // Items come in package name order.
                Assert.Equal(new[] { "com.example.game", "com.example.notes" }, npk.Items.Select(i => i.ApkInfo.PackageName));
                Assert.Equal("/sdcard/games/level1.dat", npk.Items[0].Data.Single().RemotePath);
                Assert.Empty(npk.Items[1].Data);
                Assert.NotNull(npk.Items[1].ApkInfo.Icon);
                Assert.True(Directory.Exists(npk.TempPath));
                // The explicit Dispose runs before the one from using, so a second Dispose must be
                // harmless.
                npk.Dispose();
                Assert.False(Directory.Exists(npk.TempPath));
            }
            using (var apk = new NPKFileInfo(Path.Combine(dir, "com.example.notes.apk")))
                Assert.Equal("Notes", apk.Items.Single().ApkInfo.AppName);
            Assert.Equal(12, TcpHelper.MIB_TCP_STATE_DELETE_TCB);
            Assert.Equal(TransferResult.Success, new AndroidTransferedEventArgs("a", "/sdcard/a", TransferResult.Success).Result);
        }

        [Fact]
        public void PermissionsHaveGroupAndDescriptionUnknownOnesDefault()
        {
            var camera = new AndroidPermission("android.permission.CAMERA");
            Assert.Equal(PermissionGroup.HARDWARE_CONTROLS, camera.Group);
            Assert.Equal("拍照", camera.Description);
            var unknown = new AndroidPermission("android.permission.NOT_A_PERMISSION");
            Assert.Equal(PermissionGroup.DEFAULT, unknown.Group);
            // An unknown permission gets the DEFAULT group and an empty description, not an
            // exception.
            Assert.Equal("", unknown.Description);
        }
    }
}
