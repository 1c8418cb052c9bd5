/*
 * Holds the package-install dialog and the model behind it. NPKFileInfo gives each package file
 * its own temp folder and zip view. NPKItemInfo installs or uninstalls one app from that folder
 * through an ApkInstaller and pushes the app's data files, and APKInfo carries the app's display
 * details. Items report their state and each step as text through events carrying
 * InstallProgressEventArgs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using PkgInstaller.Android;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace PkgInstaller {
    public partial class NkgInfoForm : Form {
        private Label lblTitleInfo;
        private Button btnFinish;
        internal PictureBox pic_AtiveSync;
        private Button btnUninstall;
        private Button btnExit;
        private Button btnInstall;
        private Label lblInfo;
        private ImageList imageList1;
        private ListView view;
        private System.Windows.Forms.Timer timer2;
        private ColumnHeader colSoftName;
        private ColumnHeader colVer;
        private ColumnHeader colStatus;
        private NPKFileInfo npkInfo;
        string successInfo;
        #region Go to home and close window
        [DllImport("USER32.DLL")]
        public static extern int GetSystemMenu(int hwnd, int bRevert);
        [DllImport("USER32.DLL")]
        public static extern int RemoveMenu(int hMenu, int nPosition, int wFlags);
        #endregion
        private IContainer components = null;
        private AndroidImplement _adb = null;
        private int cutDown = 5;

        /// <summary>
        /// InitializeComponent runs first so the designer controls exist; creating NPKFileInfo here
        /// fixes the temp folder that this form's package uses.
        /// </summary>
        public NkgInfoForm(string path, Action action) {
            InitializeComponent();
            npkInfo = new NPKFileInfo(path);
            _adb = new AndroidImplement();
            _action = action;
        }

        private void btnFinish_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void btnExit_Click(object sender, EventArgs e) {
            this.Close();
        }
    }

    /// <summary>
    /// One app inside a package. Name and ApkInfo must be set before Install or Uninstall, which
    /// read them without checks.
    /// </summary>
    class NPKItemInfo {
        private NPKFileInfo npkFile;
        public NPKItemInfo(NPKFileInfo npkFile) {
            this.npkFile = npkFile;
        }

        #region event
        public event EventHandler<InstallProgressEventArgs> InstallProgressChanged;
        public event EventHandler<InstallProgressEventArgs> StatusChanged;
        #endregion

        public string Name {
            set { mName = value; }
        }
        private string mName;

        public APKInfo ApkInfo {
            get { return mApkInfo; }
            set { mApkInfo = value; }
        }
        private APKInfo mApkInfo;

        public List<NPKData> Data {
            get { return mData; }
        }
        private List<NPKData> mData = new List<NPKData>();

        /// <summary>
        /// Installs the app, then pushes its data onto the SD card; data goes only with a fresh install.
        /// </summary>
        public InstallResultEnum Install(ApkInstaller installer) {
            OnStatus("Installing");
            OnProgress("Installing " + mApkInfo.AppName);
            // The APK is taken from the package's temp folder, so it must already be extracted
            // there. The install is not locked, is not a recovery, and passes null for the SD-card
            // choice.
            InstallResultEnum result = installer.InstallApp(System.IO.Path.Combine(npkFile.TempPath, mName), false, false, null);
            // The result is checked before each push, so Already_Exists or any install failure
            // pushes nothing, and the first failed push stops the rest. For example, with three
            // files and the second failing, the third is never copied and UpLoadNPKDataFail is
            // returned.
            foreach (NPKData data in mData) {
                if (result != InstallResultEnum.InstallSucess)
                    break;
                OnProgress("Copying " + data.RemotePath);
                if (installer.Device.Push(data.LocalPath, data.RemotePath) != TransferResult.Success)
                    result = InstallResultEnum.UpLoadNPKDataFail;
            }
            // Any result other than success or Already_Exists is shown as its enum name after
            // "Failed: ".
            OnStatus(result == InstallResultEnum.InstallSucess ? "Installed"
                : result == InstallResultEnum.Already_Exists ? "Already installed" : "Failed: " + result);
            return result;
        }

        public bool? Uninstall(ApkInstaller installer) {
            OnStatus("Uninstalling");
            OnProgress("Uninstalling " + mApkInfo.AppName);
            // App data is not kept; a null result is reported as not installed.
            bool? result = installer.UninstallApp(mApkInfo.PackageName, false);
            OnStatus(result == null ? "Not installed" : result.Value ? "Uninstalled" : "Uninstall failed");
            return result;
        }

        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        private void OnStatus(string text) {
            if (StatusChanged != null)
                StatusChanged(this, new InstallProgressEventArgs(text));
        }

        private void OnProgress(string text) {
            if (InstallProgressChanged != null)
                InstallProgressChanged(this, new InstallProgressEventArgs(text));
        }
    }

    /// <summary>
    /// A plain holder filled by callers; FileName can be set but not read.
    /// </summary>
    class APKInfo {
        public string FileName {
            set { mFileName = value; }
        }
        private string mFileName;
        public Image Icon {
            get { return mIcon; }
            set { mIcon = value; }
        }
        private Image mIcon;
        public string Version {
            get { return mVersion; }
            set { mVersion = value; }
        }
        private string mVersion;
        public string AppName {
            get { return mAppName; }
            set { mAppName = value; }
        }
        private string mAppName;
        public string PackageName {
            get { return mPackageName; }
            set { mPackageName = value; }
        }
        private string mPackageName;
    }

    partial class NPKFileInfo : IDisposable {
        private static object syncObj = new object();
        private string file;

        public NPKFileInfo(string file) {
            this.file = file;
            // TempPath is already set here because field initializers run before the constructor
            // body.
            this.zipFile = new ZipFileInfo(file, TempPath);
        }

        #region properties
        public string TempPath {
            get { return tmpPath; }
        }
        /// <summary>
        /// Combines the system temp path, "ApkInstaller" and a new GUID in "N" form (32 hex digits,
        /// no hyphens), so each NPKFileInfo gets a distinct folder. Only the path is computed here.
        /// </summary>
        private string tmpPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ApkInstaller", Guid.NewGuid().ToString("N"));

        public ZipFileInfo ZipFile {
            get { return zipFile; }
        }
        private ZipFileInfo zipFile;
        #endregion
    }
}
