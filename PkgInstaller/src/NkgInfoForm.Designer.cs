namespace PkgInstaller {
    partial class NkgInfoForm {
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null)
                    components.Dispose();
                npkInfo.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.lblTitleInfo = new System.Windows.Forms.Label();
            this.btnFinish = new System.Windows.Forms.Button();
            this.pic_AtiveSync = new System.Windows.Forms.PictureBox();
            this.btnUninstall = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnInstall = new System.Windows.Forms.Button();
            this.lblInfo = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.view = new System.Windows.Forms.ListView();
            this.colSoftName = new System.Windows.Forms.ColumnHeader();
            this.colVer = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pic_AtiveSync)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_AtiveSync
            // 
            this.pic_AtiveSync.Location = new System.Drawing.Point(12, 12);
            this.pic_AtiveSync.Name = "pic_AtiveSync";
            this.pic_AtiveSync.Size = new System.Drawing.Size(48, 48);
            this.pic_AtiveSync.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_AtiveSync.TabStop = false;
            // 
            // lblTitleInfo
            // 
            this.lblTitleInfo.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
            this.lblTitleInfo.Location = new System.Drawing.Point(70, 14);
            this.lblTitleInfo.Name = "lblTitleInfo";
            this.lblTitleInfo.Size = new System.Drawing.Size(438, 20);
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(70, 38);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(438, 28);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(32, 32);
            // 
            // view
            // 
            this.view.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSoftName,
            this.colVer,
            this.colStatus});
            this.view.FullRowSelect = true;
            this.view.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.view.Location = new System.Drawing.Point(12, 72);
            this.view.MultiSelect = false;
            this.view.Name = "view";
            this.view.Size = new System.Drawing.Size(496, 230);
            this.view.SmallImageList = this.imageList1;
            this.view.UseCompatibleStateImageBehavior = false;
            this.view.View = System.Windows.Forms.View.Details;
            // 
            // colSoftName
            // 
            this.colSoftName.Text = "Name";
            this.colSoftName.Width = 250;
            // 
            // colVer
            // 
            this.colVer.Text = "Version";
            this.colVer.Width = 90;
            // 
            // colStatus
            // 
            this.colStatus.Text = "Status";
            this.colStatus.Width = 150;
            // 
            // btnInstall
            // 
            this.btnInstall.Location = new System.Drawing.Point(12, 314);
            this.btnInstall.Name = "btnInstall";
            this.btnInstall.Size = new System.Drawing.Size(84, 28);
            this.btnInstall.Text = "Install";
            this.btnInstall.Click += new System.EventHandler(this.btnInstall_Click);
            // 
            // btnUninstall
            // 
            this.btnUninstall.Location = new System.Drawing.Point(102, 314);
            this.btnUninstall.Name = "btnUninstall";
            this.btnUninstall.Size = new System.Drawing.Size(84, 28);
            this.btnUninstall.Text = "Uninstall";
            this.btnUninstall.Click += new System.EventHandler(this.btnUninstall_Click);
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(334, 314);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(84, 28);
            this.btnFinish.Text = "Finish";
            this.btnFinish.Visible = false;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(424, 314);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(84, 28);
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // NkgInfoForm
            // 
            this.ClientSize = new System.Drawing.Size(520, 354);
            this.Controls.Add(this.pic_AtiveSync);
            this.Controls.Add(this.lblTitleInfo);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.view);
            this.Controls.Add(this.btnInstall);
            this.Controls.Add(this.btnUninstall);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "NkgInfoForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "APK Installer";
            this.Load += new System.EventHandler(this.NkgInfoForm_Load);
            this.Shown += new System.EventHandler(this.NkgInfoForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pic_AtiveSync)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
