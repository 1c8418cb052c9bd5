namespace PkgInstaller
{
    partial class NoDeviceForm
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnRetry = new System.Windows.Forms.Button();
            this.btnOpenPcSuite = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnWifiInstall = new System.Windows.Forms.Button();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.picConnecting = new System.Windows.Forms.PictureBox();
            this.lblConnecting = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConnecting)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = System.Drawing.SystemIcons.Warning.ToBitmap();
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(54, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(350, 44);
            this.label1.Text = "No phone is connected. Connect it by USB with USB debugging on, then press Retry.";
            // 
            // btnRetry
            // 
            this.btnRetry.Location = new System.Drawing.Point(54, 62);
            this.btnRetry.Name = "btnRetry";
            this.btnRetry.Size = new System.Drawing.Size(100, 28);
            this.btnRetry.Text = "Retry";
            this.btnRetry.Click += new System.EventHandler(this.btnRetry_Click);
            // 
            // btnOpenPcSuite
            // 
            this.btnOpenPcSuite.Location = new System.Drawing.Point(160, 62);
            this.btnOpenPcSuite.Name = "btnOpenPcSuite";
            this.btnOpenPcSuite.Size = new System.Drawing.Size(138, 28);
            this.btnOpenPcSuite.Text = "Open PC suite";
            this.btnOpenPcSuite.Click += new System.EventHandler(this.btnOpenPcSuite_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(304, 62);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtIP);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtPwd);
            this.groupBox1.Controls.Add(this.btnWifiInstall);
            this.groupBox1.Controls.Add(this.picConnecting);
            this.groupBox1.Controls.Add(this.lblConnecting);
            this.groupBox1.Location = new System.Drawing.Point(12, 102);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(392, 114);
            this.groupBox1.Text = "Wi-Fi install";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 20);
            this.label2.Text = "IP address:";
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(96, 22);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(180, 20);
            this.txtIP.Leave += new System.EventHandler(this.txtIP_Leave);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 20);
            this.label3.Text = "Password:";
            // 
            // txtPwd
            // 
            this.txtPwd.Location = new System.Drawing.Point(96, 50);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(180, 20);
            // 
            // btnWifiInstall
            // 
            this.btnWifiInstall.Location = new System.Drawing.Point(286, 20);
            this.btnWifiInstall.Name = "btnWifiInstall";
            this.btnWifiInstall.Size = new System.Drawing.Size(96, 28);
            this.btnWifiInstall.Text = "Connect";
            this.btnWifiInstall.Click += new System.EventHandler(this.btnWifiInstall_Click);
            // 
            // picConnecting
            // 
            this.picConnecting.Image = System.Drawing.SystemIcons.Information.ToBitmap();
            this.picConnecting.Location = new System.Drawing.Point(10, 80);
            this.picConnecting.Name = "picConnecting";
            this.picConnecting.Size = new System.Drawing.Size(32, 32);
            this.picConnecting.TabStop = false;
            this.picConnecting.Visible = false;
            // 
            // lblConnecting
            // 
            this.lblConnecting.Location = new System.Drawing.Point(48, 84);
            this.lblConnecting.Name = "lblConnecting";
            this.lblConnecting.Size = new System.Drawing.Size(334, 20);
            this.lblConnecting.Visible = false;
            // 
            // NoDeviceForm
            // 
            this.AcceptButton = this.btnRetry;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(416, 228);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnRetry);
            this.Controls.Add(this.btnOpenPcSuite);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NoDeviceForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "No phone";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConnecting)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
