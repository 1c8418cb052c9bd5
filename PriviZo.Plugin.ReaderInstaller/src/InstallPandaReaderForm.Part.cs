using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using PkgInstaller.Android;
using PriviZo.Plugin.NetCommunity;
using PriviZo.zalraTra;

namespace PriviZo.Plugin
{
    public partial class InstallPandaReaderForm
    {
        public InstallPandaReaderForm()
        {
            InitializeComponent();
            // Created before the panel below is made visible, because the panel's VisibleChanged
            // handler calls RunWorkerAsync on it.
            worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            // the designer hides the install panel; it shows with the dialog, which starts the download
            pnlgoonInstall.Visible = true;
        }

        private void pnlgoonInstall_VisibleChanged(object sender, EventArgs e)
        {
            // This runs on both hide and show. blnDowning blocks a second start, since
            // RunWorkerAsync throws while the worker is busy.
            if (!pnlgoonInstall.Visible || blnDowning)
            {
                return;
            }
            pnlDownload.Visible = true;
            // docked below the hint instead of under it, so the progress line can be read
            pnlDownload.BringToFront();
            // Both flags are reset before the run, so a download can proceed after an earlier
            // cancel.
            blnDowning = true;
            cancel = false;
            worker.RunWorkerAsync();
        }

        private void InstallPandaReaderForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only raises the flag. The download stops at its next progress callback, and the
            // label is no longer written.
            cancel = true;
        }

        /// <summary>
        /// 下载阅读器到临时目录，再推送到第一台手机，连同版本文件（内容为下载时间）
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            List<USBDevice> devices = USBDeviceDetector.Instance.GetDevices();
            if (devices.Count == 0)
            {
                e.Result = "未检测到手机，请连接手机后重试。";
                return;
            }
            // The temp copy takes the jar's file name; a file of that name left in the temp folder
            // is replaced when the download completes.
            string savePath = Path.Combine(Path.GetTempPath(), Path.GetFileName(ND91PLayerAPK));
            DownloadStates state = DownloadStates.Downloading;
            string message = string.Empty;
            DownloadHelper helper = new DownloadHelper();
            helper.DownloadProgress += delegate(object s, DownloadProgressEventArgs p)
            {
                // the helper has no cancel call: throwing here makes it stop and report a failure
                if (cancel)
                {
                    throw new OperationCanceledException();
                }
                // Whole percent of bytes so far, e.g. 512000 of 2048000 gives 25; an unknown
                // length (TotalSize -1) reports 0.
                worker.ReportProgress(p.TotalSize > 0 ? (int)(p.CompletedSize * 100 / p.TotalSize) : 0);
            };
            helper.DownloadCompleted += delegate(object s, DownloadCompletedEventArgs c)
            {
                state = c.Success ? DownloadStates.Successful : DownloadStates.Failed;
                message = c.StateMessage;
            };
            // Synchronous, with a 30-second timeout and no resume; both handlers above have run by
            // the time it returns.
            helper.Download(UrlDown, savePath, false);
            if (cancel || state != DownloadStates.Successful)
            {
                // a stopped download leaves its partial file behind
                File.Delete(savePath + ".nd");
                // File.Delete ignores a missing file, so both calls can run whichever step failed;
                // ".nd" matches DownloadHelper's temp suffix.
                File.Delete(savePath);
                e.Result = "下载阅读器失败：" + message;
                return;
            }
            string versionPath = savePath + ".Version";
            // A 14-digit local timestamp, year first down to seconds, written as UTF-8 without a
            // byte-order mark.
            File.WriteAllText(versionPath, DateTime.Now.ToString("yyyyMMddHHmmss"));
            // Only the first detected device gets the files, and && skips the version push when
            // the jar push fails.
            bool pushed = devices[0].Push(savePath, ND91PLayerAPK) == TransferResult.Success
                && devices[0].Push(versionPath, ND91PLayer_VERSION) == TransferResult.Success;
            // Local copies are removed whether or not the pushes succeeded.
            File.Delete(savePath);
            File.Delete(versionPath);
            e.Result = pushed ? "阅读器已安装到手机。" : "阅读器安装到手机失败。";
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (!cancel)
            {
                lblProcessInfo.Text = "正在下载阅读器... " + e.ProgressPercentage + "%";
            }
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cleared first, so showing the panel again can start a new download.
            blnDowning = false;
            if (!cancel)
            {
                // Error is checked first because reading Result when Error is set throws.
                lblProcessInfo.Text = e.Error != null ? e.Error.Message : (string)e.Result;
            }
        }
    }
}
