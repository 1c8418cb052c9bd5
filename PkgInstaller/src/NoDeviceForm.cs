/*
 * A dialog whose buttons each record a SelectResult choice and close the form; the owner reads the
 * choice through SelectResult after the form closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PkgInstaller.Android;


namespace PkgInstaller
{
    public partial class NoDeviceForm : Form
    {
        private Button btnRetry;
        private Button btnOpenPcSuite;
        private Button btnCancel;
        private PictureBox pictureBox1;
        private GroupBox groupBox1;
        private Label label2;
        private Button btnWifiInstall;
        private TextBox txtPwd;
        private TextBox txtIP;
        private Label label3;
        private Label label1;
        private PictureBox picConnecting;
        private Label lblConnecting;

        public SelectResult SelectResult
        {
            get
            {
                return _result;
            }
        }
        /// <summary>
        /// RETRY is the default, so closing the form other than by a button reports RETRY, the same
        /// as the Retry button.
        /// </summary>
        private SelectResult _result = SelectResult.RETRY;

        private AndroidImplement _adb = null;

        private IContainer components = null;

        /// <summary>
        /// Private, so instances can only be created from inside this class.
        /// </summary>
        private NoDeviceForm(AndroidImplement adb)
        {
            this.InitializeComponent();
            _adb = adb;
        }

        private void btnOpenPcSuite_Click(object sender, EventArgs e)
        {
            // Each handler sets the choice before Close, so the value is in place when the owner
            // reads SelectResult.
            _result = SelectResult.OPENPCSUITE;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            _result = SelectResult.CANCEL;
            this.Close();
        }

        private void btnRetry_Click(object sender, EventArgs e)
        {
            _result = SelectResult.RETRY;
            this.Close();
        }

        private void txtIP_Leave(object sender, EventArgs e)
        {

        }
    }
}
