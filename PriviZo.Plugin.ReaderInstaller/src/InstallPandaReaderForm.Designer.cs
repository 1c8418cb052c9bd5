namespace PriviZo.Plugin
{
    partial class InstallPandaReaderForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlgoonInstall = new System.Windows.Forms.Panel();
            this.lblWifiTitle = new System.Windows.Forms.Label();
            this.pnlDownload = new System.Windows.Forms.Panel();
            this.lblProcessInfo = new System.Windows.Forms.Label();
            this.wbInstallCallShow = new System.Windows.Forms.WebBrowser();
            this.pnlgoonInstall.SuspendLayout();
            this.pnlDownload.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlgoonInstall
            // 
            this.pnlgoonInstall.BackColor = System.Drawing.Color.Transparent;
            this.pnlgoonInstall.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlgoonInstall.Controls.Add(this.lblWifiTitle);
            this.pnlgoonInstall.Controls.Add(this.pnlDownload);
            this.pnlgoonInstall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlgoonInstall.Location = new System.Drawing.Point(0, 0);
            this.pnlgoonInstall.Name = "pnlgoonInstall";
            this.pnlgoonInstall.Size = new System.Drawing.Size(393, 356);
            this.pnlgoonInstall.TabIndex = 94;
            this.pnlgoonInstall.Visible = false;
            this.pnlgoonInstall.VisibleChanged += new System.EventHandler(this.pnlgoonInstall_VisibleChanged);
            // 
            // lblWifiTitle
            // 
            this.lblWifiTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWifiTitle.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWifiTitle.ForeColor = System.Drawing.Color.Red;
            this.lblWifiTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWifiTitle.Location = new System.Drawing.Point(0, 0);
            this.lblWifiTitle.Name = "lblWifiTitle";
            this.lblWifiTitle.Size = new System.Drawing.Size(393, 52);
            this.lblWifiTitle.TabIndex = 48;
            this.lblWifiTitle.Text = "提示：\r\n1.下载阅读器（漫画）需要一定时间。请务必连接可上网的WI-FI或3.75G\r\n2.请下载完毕后再进入";
            this.lblWifiTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlDownload
            // 
            this.pnlDownload.BackColor = System.Drawing.Color.Transparent;
            this.pnlDownload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlDownload.Controls.Add(this.lblProcessInfo);
            this.pnlDownload.Controls.Add(this.wbInstallCallShow);
            this.pnlDownload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDownload.Location = new System.Drawing.Point(0, 0);
            this.pnlDownload.Name = "pnlDownload";
            this.pnlDownload.Size = new System.Drawing.Size(393, 356);
            this.pnlDownload.TabIndex = 93;
            this.pnlDownload.Visible = false;
            // 
            // lblProcessInfo
            // 
            this.lblProcessInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProcessInfo.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblProcessInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.lblProcessInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblProcessInfo.Location = new System.Drawing.Point(0, 0);
            this.lblProcessInfo.Name = "lblProcessInfo";
            this.lblProcessInfo.Size = new System.Drawing.Size(393, 80);
            this.lblProcessInfo.TabIndex = 48;
            this.lblProcessInfo.Text = "正在下载阅读器...\r\n首次下载需要一定时间，请保持所在区域的2G/3G信号良好。\r\n或者连接可联网的WIFI环境下载。";
            this.lblProcessInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // wbInstallCallShow
            // 
            this.wbInstallCallShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbInstallCallShow.Location = new System.Drawing.Point(0, 0);
            this.wbInstallCallShow.Name = "wbInstallCallShow";
            this.wbInstallCallShow.ScrollBarsEnabled = false;
            this.wbInstallCallShow.Size = new System.Drawing.Size(393, 356);
            this.wbInstallCallShow.TabIndex = 0;
            // 
            // InstallPandaReaderForm
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(393, 356);
            this.Controls.Add(this.pnlgoonInstall);
            this.Name = "InstallPandaReaderForm";
            this.Text = "InstallPandaReaderForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.InstallPandaReaderForm_FormClosed);
            this.pnlgoonInstall.ResumeLayout(false);
            this.pnlDownload.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlgoonInstall;
        private System.Windows.Forms.Label lblWifiTitle;
        private System.Windows.Forms.Panel pnlDownload;
        private System.Windows.Forms.Label lblProcessInfo;
        private System.Windows.Forms.WebBrowser wbInstallCallShow;

    }
}
