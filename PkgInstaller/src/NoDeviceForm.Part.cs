using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using PkgInstaller.Android;

namespace PkgInstaller
{
    public partial class NoDeviceForm
    {
        /// <summary>
        /// Shows the dialog and returns the choice. For OPENPCSUITE the PC suite named by the PcSuite app
        /// setting (default PriviZo.exe beside this program) is started first.
        /// </summary>
        public static SelectResult ShowNoDevice(AndroidImplement adb)
        {
            SelectResult result;
            using (NoDeviceForm form = new NoDeviceForm(adb))
            {
                form.ShowDialog();
                result = form.SelectResult;
            }
            if (result == SelectResult.OPENPCSUITE)
            {
                // A missing setting falls back to the default name. Path.Combine drops the startup
                // folder when the setting holds an absolute path, so such a path is used as it
                // stands.
                string suite = Path.Combine(Application.StartupPath, ConfigurationManager.AppSettings["PcSuite"] ?? "PriviZo.exe");
                // When the file is absent nothing starts, and OPENPCSUITE is still returned.
                if (File.Exists(suite))
                    Process.Start(new ProcessStartInfo(suite) { UseShellExecute = false });
            }
            return result;
        }

        private void btnWifiInstall_Click(object sender, System.EventArgs e)
        {
            picConnecting.Visible = lblConnecting.Visible = true;
            lblConnecting.Text = "Connecting to " + txtIP.Text.Trim() + " ...";
            // Connect runs on the UI thread, so the label is repainted now; otherwise the message
            // would not appear until the handler returns.
            lblConnecting.Refresh();
            if (_adb.Connect(txtIP.Text.Trim()))
            {
                _result = SelectResult.WIFI_INSTALL;
                this.Close();
            }
            else
            {
                // The form stays open with the picture still shown, so another address can be
                // tried.
                lblConnecting.Text = "Cannot connect to " + txtIP.Text.Trim();
            }
        }
    }
}
