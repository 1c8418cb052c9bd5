using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using PriviZo.Plugin;
using Xunit;

namespace Tests
{
    // Sets the process-wide ADB_STUB_PHONES and PRIVIZO_READER_URL.
    [Collection("phone")]
    public class InstallPandaReaderTests : IDisposable
    {
        private readonly string phones = Path.Combine(Path.GetTempPath(), "t010-" + Guid.NewGuid().ToString("N"));
        private readonly string phone;
        /// <summary>
        /// The URL ends with the file name; Serve listens on its directory.
        /// </summary>
        private readonly string url = LocalServer.FreeUrl() + "ReaderforPlugin.rar";
        private LocalServer server;

        public InstallPandaReaderTests()
        {
            phone = Directory.CreateDirectory(Path.Combine(phones, "PHONE1")).FullName;
            Environment.SetEnvironmentVariable("ADB_STUB_PHONES", phones);
            // Points the dialog's download at the local server.
            Environment.SetEnvironmentVariable("PRIVIZO_READER_URL", url);
        }

        public void Dispose()
        {
            server?.Dispose();
            // Cleared so that no later test downloads from a stopped server.
            Environment.SetEnvironmentVariable("PRIVIZO_READER_URL", null);
            Directory.Delete(phones, true);
        }

        // Serves every request at url with handle.
        private void Serve(Action<HttpListenerContext> handle)
        {
            server = new LocalServer(url.Substring(0, url.LastIndexOf('/') + 1), handle);
        }

        private string OnPhone(string remote)
        {
            // Phone paths map under the stub phone's folder.
            return Path.Combine(phone, remote.TrimStart('/'));
        }

        // Runs posted callbacks on the test's thread: Mono's WindowsFormsSynchronizationContext posts to
        // the thread that first made one, which an earlier test's thread may be.
        private sealed class PumpContext : SynchronizationContext
        {
            private readonly System.Collections.Concurrent.ConcurrentQueue<Action> posted = new System.Collections.Concurrent.ConcurrentQueue<Action>();
            /// <summary>
            /// Only Post is overridden; Send runs at once on the caller.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) { posted.Enqueue(() => d(state)); }
            public void Pump() { Action a; while (posted.TryDequeue(out a)) a(); }
        }

        // Shows the dialog and pumps its messages until done(progress text) or 30 s; returns the last text.
        private static string ShowUntil(Func<string, bool> done, Action<InstallPandaReaderForm> then = null)
        {
            SynchronizationContext old = SynchronizationContext.Current;
            var form = new InstallPandaReaderForm();
            var pump = new PumpContext();
            SynchronizationContext.SetSynchronizationContext(pump);
            // Otherwise showing the form would install a WinForms context over the pump.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            try
            {
                form.Show();
                Label info = (Label)form.Controls.Find("lblProcessInfo", true)[0];
                // Polls every 10 ms, handling window messages and then posted callbacks, and gives
                // up after 30 s.
                for (var sw = Stopwatch.StartNew(); sw.Elapsed.TotalSeconds < 30 && !done(info.Text); Thread.Sleep(10))
                {
                    Application.DoEvents();
                    pump.Pump();
                }
                // Runs while the form is still open, before it is disposed.
                then?.Invoke(form);
                return info.Text;
            }
            finally
            {
                form.Dispose();
                WindowsFormsSynchronizationContext.AutoInstall = true;
                SynchronizationContext.SetSynchronizationContext(old);
            }
        }

        [Fact]
        public void ShowingTheDialogDownloadsTheReaderOntoThePhone()
        {
            byte[] reader = new byte[60000];
            // Fixed seed, so the bytes are the same on each run.
            new Random(1).NextBytes(reader);
            Serve(c =>
            {
                c.Response.ContentLength64 = reader.Length;
                c.Response.OutputStream.Write(reader, 0, 30000);
                // The flush between halves lets the client show a progress percentage before the
                // end.
                c.Response.OutputStream.Flush();
                    c.Response.OutputStream.Write(reader, 30000, 30000);
            });
            bool sawProgress = false;
            // Done once a percentage has been seen and the text no longer starts with 正在下载.
            string text = ShowUntil(t => (sawProgress |= t.EndsWith("%")) && !t.StartsWith("正在下载"));

            Assert.True(sawProgress);
            Assert.Equal("阅读器已安装到手机。", text);
            Assert.Equal(reader, File.ReadAllBytes(OnPhone(InstallPandaReaderForm.ND91PLayerAPK)));
            Assert.NotEmpty(File.ReadAllText(OnPhone(InstallPandaReaderForm.ND91PLayer_VERSION)));
            // The temporary download is removed after installing.
            Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), "ReaderforPlugin.jar")));
        }

        [Fact]
        public void AFailedDownloadSaysSoAndPutsNothingOnThePhone()
        {
            // no server at url
            Assert.StartsWith("下载阅读器失败", ShowUntil(t => !t.StartsWith("正在下载")));
            Serve(c => c.Response.StatusCode = 404);
            Assert.Contains("404", ShowUntil(t => !t.StartsWith("正在下载")));
            Assert.Empty(Directory.GetFileSystemEntries(phone));
        }

        [Fact]
        public void ClosingTheDialogStopsTheDownload()
        {
            var closed = new ManualResetEventSlim();
            Serve(c =>
            {
                // Promises 200000 bytes but sends 10000 and stalls, keeping the download in
                // progress.
                c.Response.ContentLength64 = 200000;
                c.Response.OutputStream.Write(new byte[10000], 0, 10000);
                c.Response.OutputStream.Flush();
                // Capped at 10 s in case the dialog is never closed.
                closed.Wait(10000);
                c.Response.OutputStream.Write(new byte[190000], 0, 190000);
            });
            // Closes the dialog mid-download, then lets the server finish its response.
            ShowUntil(t => t.EndsWith("%"), form => { form.Close(); closed.Set(); });
            // the dialog's work is over once its download files (.nd, then the whole file) are gone
            Func<bool> working = () => Directory.GetFiles(Path.GetTempPath(), "ReaderforPlugin.jar*").Length > 0;
            // Waits up to 30 s for the temporary files to go.
            for (var sw = Stopwatch.StartNew(); sw.Elapsed.TotalSeconds < 30 && working(); Thread.Sleep(10)) { }

            Assert.False(working());
            Assert.Empty(Directory.GetFileSystemEntries(phone));
        }
    }
}
