using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using PkgInstaller.Android;

namespace PkgInstaller {
    public partial class NkgInfoForm {
        private Action _action;

        /// <summary>
        /// Lists the package's apps; each row's status follows its app's StatusChanged.
        /// </summary>
        private void NkgInfoForm_Load(object sender, EventArgs e) {
            // The buttons only show in VIEW mode; other actions start by themselves once the
            // window is shown.
            btnInstall.Visible = btnUninstall.Visible = _action == Action.VIEW;
            lblTitleInfo.Text = npkInfo.Items.Count + " app(s) in this package";
            foreach (NPKItemInfo item in npkInfo.Items) {
                APKInfo apk = item.ApkInfo;
                if (apk.Icon != null)
                    imageList1.Images.Add(apk.Icon);
                // The icon was just added, so it is the last image; -1 leaves the row without one.
                ListViewItem row = view.Items.Add(new ListViewItem(new string[] { apk.AppName, apk.Version, "" },
                    apk.Icon != null ? imageList1.Images.Count - 1 : -1));
                // These events are raised on the worker thread, so updates go through BeginInvoke;
                // row is captured anew for each item.
                item.StatusChanged += delegate(object s, InstallProgressEventArgs a) {
                    BeginInvoke((MethodInvoker)delegate { row.SubItems[2].Text = a.Description; });
                };
                item.InstallProgressChanged += delegate(object s, InstallProgressEventArgs a) {
                    BeginInvoke((MethodInvoker)delegate { lblInfo.Text = a.Description; });
                };
            }
        }

        private void NkgInfoForm_Shown(object sender, EventArgs e) {
            // Starting from Shown rather than Load lets the window appear before any device dialog
            // or work.
            if (_action != Action.VIEW)
                Start(_action);
        }

        private void btnInstall_Click(object sender, EventArgs e) {
            Start(Action.INSTALL);
        }

        private void btnUninstall_Click(object sender, EventArgs e) {
            Start(Action.UNINSTALL);
        }

        /// <summary>
        /// Installs or uninstalls every app on the chosen phone away from the window's thread, then counts
        /// down; with no phone chosen the window closes.
        /// </summary>
        private void Start(Action action) {
            Device device = SelectDevice();
            if (device == null) {
                Close();
                return;
            }
            // These stay disabled until the worker's final callback, so a second run cannot start
            // while one is underway.
            btnInstall.Enabled = btnUninstall.Enabled = btnExit.Enabled = false;
            ApkInstaller installer = ApkInstaller.GetInstaller(device);
            Thread worker = new Thread(delegate() {
                foreach (NPKItemInfo item in npkInfo.Items) {
                    if (action == Action.UNINSTALL)
                        item.Uninstall(installer);
                    else
                        item.Install(installer);
                }
                // This runs on the window's thread once every item is done; the countdown then
                // starts from cutDown.
                BeginInvoke((MethodInvoker)delegate {
                    lblInfo.Text = "Done";
                    btnInstall.Visible = btnUninstall.Visible = false;
                    btnExit.Enabled = btnFinish.Visible = true;
                    btnFinish.Text = "Finish (" + cutDown + ")";
                    timer2.Start();
                });
            });
            // As a background thread it does not keep the process alive after the window closes.
            worker.IsBackground = true;
            worker.Start();
        }

        /// <summary>
        /// The one phone there is; with several the user picks one, with none the user retries, connects over
        /// Wi-Fi or gives up (null).
        /// </summary>
        private Device SelectDevice() {
            // This repeats until there is exactly one phone, a pick from several, or Cancel or
            // Open PC suite; any other result asks again.
            while (true) {
                List<USBDevice> devices = USBDeviceDetector.Instance.GetDevices();
                if (devices.Count == 1)
                    return devices[0];
                if (devices.Count > 1)
                    using (MultiDevicesForm form = new MultiDevicesForm(devices)) {
                        form.ShowDialog(this);
                        return form.SelectedDevice;
                    }
                SelectResult result = NoDeviceForm.ShowNoDevice(_adb);
                if (result == SelectResult.CANCEL || result == SelectResult.OPENPCSUITE)
                    return null;
            }
        }

        private void timer2_Tick(object sender, EventArgs e) {
            // The count is decremented before it is shown: with 5, the button shows 5, then 4 down
            // to 0 at one-second ticks, and the window closes at 0.
            btnFinish.Text = "Finish (" + --cutDown + ")";
            if (cutDown <= 0) {
                timer2.Stop();
                Close();
            }
        }
    }
}
