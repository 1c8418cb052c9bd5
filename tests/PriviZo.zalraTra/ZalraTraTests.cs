using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PriviZo.zalraTra;
using Xunit;

namespace Tests
{
    public interface IZalraProbe { string Name { get; } }

    public class ZalraProbe : IZalraProbe
    {
        public ZalraProbe(string name) { Name = name; }
        public string Name { get; }
    }

    public class ZalraProbeForm : Form { }

    // A local HTTP server on 127.0.0.1 answering each request with handle().
    sealed class LocalServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly Action<HttpListenerContext> handle;
        public readonly string Url;

        public LocalServer(Action<HttpListenerContext> handle) : this(FreeUrl(), handle) { }

        public LocalServer(string url, Action<HttpListenerContext> handle)
        {
            this.handle = handle;
            Url = url;
            listener.Prefixes.Add(Url);
            listener.Start();
            Next();
        }

        // The root URL of a port nothing listens on.
        public static string FreeUrl()
        {
            // Port 0 lets the OS pick a free port; the probe is stopped at once so HttpListener
            // can bind that same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return "http://127.0.0.1:" + port + "/";
        }

        void Next()
        {
            // After Dispose the pending EndGetContext throws; the outer catch swallows it, so the
            // callback just ends once the listener is closed.
            listener.BeginGetContext(ar =>
            {
                try
                {
                    var c = listener.EndGetContext(ar);
                    // Re-arm before running the handler, so the next request is accepted while
                    // this one is still being served and one slow handler cannot block the rest.
                    Next();
                    try { handle(c); c.Response.Close(); } catch { }
                }
                catch { }
            }, null);
        }

        public void Dispose() { listener.Close(); }
    }

    public class ZalraTraTests
    {

        static string TempDir()
        {
            // A fresh GUID-named folder keeps tests that run in parallel from sharing files.
            string dir = Path.Combine(Path.GetTempPath(), "t013_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void HttpGetAndPostReachTheServerWithTheBodyInTheGivenEncoding()
        {
            var seen = new List<string>();
            byte[] body = null;
            using (var server = new LocalServer(c =>
            {
                seen.Add(c.Request.HttpMethod + " " + c.Request.Url.PathAndQuery);
                if (c.Request.HasEntityBody)
                {
                    var ms = new MemoryStream();
                    c.Request.InputStream.CopyTo(ms);
                    body = ms.ToArray();
                }
                if (body != null) c.Response.OutputStream.Write(body, 0, body.Length);
            }))
            {
                HttpHelper.HttpGet(server.Url + "ping?a=1");
                // Both the request body and the decoded reply use the given encoding; the server
                // echoes the body, so a round trip must return the same text.
                Assert.Equal("名=值", HttpHelper.HttpPost(server.Url + "post", "名=值", Encoding.Unicode));
            }
            Assert.Equal(new[] { "GET /ping?a=1", "POST /post" }, seen);
            Assert.Equal(Encoding.Unicode.GetBytes("名=值"), body);
        }

        [Fact]
        public void DownloadReportsProgressResumesAndReportsFailure()
        {
            // i * 7 wraps when cast to byte, so the bytes vary and a misplaced resume offset would
            // show up in the final comparison.
            byte[] content = Enumerable.Range(0, 20000).Select(i => (byte)(i * 7)).ToArray();
            var ranges = new List<string>();
            string dir = TempDir(), save = Path.Combine(dir, "reader.rar");
            using (var server = new LocalServer(c =>
            {
                if (c.Request.Url.AbsolutePath != "/file") { c.Response.StatusCode = 404; return; }
                string range = c.Request.Headers["Range"];
                ranges.Add(range);
                // The resume header has the form "bytes=N-": Substring(6) drops "bytes=" and the
                // trailing dash is trimmed, so "bytes=4096-" gives 4096.
                int from = range == null ? 0 : int.Parse(range.Substring(6).TrimEnd('-'));
                // 206 with a Content-Range is sent only for a real resume; a request from offset 0
                // gets a plain 200 with the whole body.
                if (from > 0)
                {
                    c.Response.StatusCode = 206;
                    c.Response.AddHeader("Content-Range", "bytes " + from + "-" + (content.Length - 1) + "/" + content.Length);
                }
                c.Response.ContentLength64 = content.Length - from;
                c.Response.OutputStream.Write(content, from, content.Length - from);
            }))
            {
                var helper = new DownloadHelper();
                DownloadCompletedEventArgs done = null;
                var progress = new List<long>();
                bool stop = true;
                helper.DownloadCompleted += (s, e) => done = e;
                helper.DownloadProgress += (s, e) =>
                {
                    progress.Add(e.CompletedSize);
                    Assert.Equal(content.Length, e.TotalSize);
                    // a caller cancels by throwing from its progress handler
                    if (stop && e.CompletedSize >= 4096) throw new OperationCanceledException();
                };

                helper.Download(server.Url + "file", save, true);
                Assert.False(done.Success);
                Assert.IsType<OperationCanceledException>(done.DownloadException);
                Assert.False(File.Exists(save));
                // A cancelled download leaves its bytes in save + ".nd" and never creates the
                // target file, which is what lets the second call resume.
                long partial = new FileInfo(save + ".nd").Length;
                Assert.True(partial >= 4096 && partial < content.Length);

                stop = false;
                progress.Clear();
                helper.Download(server.Url + "file", save, true);
                Assert.True(done.Success);
                Assert.Equal("bytes=" + partial + "-", ranges.Last());
                // On resume the first reported size already includes the partial bytes, while
                // TotalSize stays the full 20000.
                Assert.True(progress[0] > partial);
                Assert.Equal(content.Length, progress.Last());
                Assert.Equal(content, File.ReadAllBytes(save));
                Assert.False(File.Exists(save + ".nd"));

                helper.Download(server.Url + "missing", Path.Combine(dir, "x.bin"), true);
                Assert.False(done.Success);
                Assert.IsType<WebException>(done.DownloadException);
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void DesRoundTripsAFileAndAWrongKeyDoesNotDecrypt()
        {
            string dir = TempDir(), path = Path.Combine(dir, "a.txt"), copy = Path.Combine(dir, "b.txt");
            byte[] plain = Encoding.UTF8.GetBytes("熊猫读书 reader package 0123456789");
            File.WriteAllBytes(path, plain);
            Assert.True(DES.DesCryptoFile(path, "12345678", "87654321", true));
            Assert.NotEqual(plain, File.ReadAllBytes(path));
            File.Copy(path, copy);
            // A wrong key may either make decryption fail or yield garbage, so either outcome
            // passes.
            Assert.True(!DES.DesCryptoFile(copy, "abcdefgh", "87654321") || !plain.SequenceEqual(File.ReadAllBytes(copy)));
            Assert.True(DES.DesCryptoFile(path, "12345678", "87654321"));
            Assert.Equal(plain, File.ReadAllBytes(path));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ThreadWrapperReportsStartExceptionStopAndTaskHelperPassesItsParameter()
        {
            var events = new List<string>();
            var stopped = new ManualResetEvent(false);
            var wrapper = new ThreadWrapper("probe", () => { events.Add("run"); throw new InvalidOperationException("boom"); });
            // With ThrowOnError off, the failure is reported through ThreadException and the
            // thread still raises ThreadStopRun.
            wrapper.ThrowOnError = false;
            wrapper.ThreadStartRun += (s, e) => events.Add("start");
            wrapper.ThreadException += (s, e) => events.Add("error");
            wrapper.ThreadStopRun += (s, e) => { events.Add("stop"); stopped.Set(); };
            wrapper.Start();
            Assert.True(stopped.WaitOne(5000));
            Assert.Equal(new[] { "start", "run", "error", "stop" }, events);
            Assert.Equal("boom", wrapper.LastException.Message);
            Assert.Equal("ND_probe", wrapper.Name);

            object got = null;
            var ran = new ManualResetEvent(false);
            TaskHelper.StartThreadTask(p => { got = p; ran.Set(); }, "param");
            Assert.True(ran.WaitOne(5000));
            Assert.Equal("param", got);
        }

        [Fact]
        public void CommonCutsTextFormatsSizesAndSerializes()
        {
            // Each CJK character counts as width 2, so a width of 5 keeps 2 + 2 + 1 characters.
            Assert.Equal("中文a", Common.StringExt("中文abc", 5));
            Assert.Equal("abc...", Common.StringExt("abcdef", 3, true));
            Assert.Equal("ab  ", Common.StringExt("ab", 4, false, true));
            Assert.Equal("100 B", Common.FormatFileSize(100));
            // 1536 * 1024 = 1,572,864 bytes, which is 1.50 MB. The expected text is built with
            // ToString("0.00") so it follows the current culture's decimal separator.
            Assert.Equal(1.5.ToString("0.00") + " MB", Common.FormatFileSize(1536 * 1024));
            Assert.Equal(2.0.ToString("0.00") + " GB", Common.FormatFileSize(2L << 30));

            string dir = TempDir(), file = Path.Combine(dir, "list.bin");
            Assert.True(Common.Serialize(file, new List<string> { "a", "b" }));
            Assert.Equal(new[] { "a", "b" }, Common.Deserialize<List<string>>(file));
            // A missing file yields null rather than an exception.
            Assert.Null(Common.Deserialize<List<string>>(Path.Combine(dir, "none.bin")));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void CommonFindsActivatesAndClosesAnOpenForm()
        {
            using (var form = new ZalraProbeForm())
            {
                Assert.False(Common.OpenForm<ZalraProbeForm>());
                form.Show();
                // OpenForm must restore a minimized form to Normal as well as report that it is
                // open.
                form.WindowState = FormWindowState.Minimized;
                Assert.True(Common.OpenForm<ZalraProbeForm>());
                Assert.Equal(FormWindowState.Normal, form.WindowState);
                Assert.Same(form, Common.OpenFormEx<ZalraProbeForm>());
                Assert.True(Common.CloseForm<ZalraProbeForm>());
                Assert.Null(Common.OpenFormEx<ZalraProbeForm>());
                Assert.False(Common.CloseForm<ZalraProbeForm>());
            }
        }

        [Fact]
        public void AssemblyHelperCreatesTheImplementationOfANamedAssembly()
        {
            Assert.Equal("x", AssemblyHelper.CreateInstance<IZalraProbe>("Tests", "x").Name);
            Assert.Equal("y", AssemblyHelper.CreateInstance<IZalraProbe>(typeof(ZalraProbe).Assembly.Location, "y").Name);
            // An unknown assembly yields null rather than throwing.
            Assert.Null(AssemblyHelper.CreateInstance<IZalraProbe>("NoSuchAssembly013", "z"));
        }

        [Fact]
        public void ConvertersAndDictionariesKeepTheirRules()
        {
            // The key is matched without regard to case, and the value comes back URL-decoded.
            Assert.Equal("Tom B", NetUtility.GetQueryValue("http://h/p?Name=Tom%20B&age=3", "NAME"));
            Assert.Equal("3", NetUtility.GetQueryValue("http://h/p?Name=Tom&AGE=3", "age"));
            // A missing key gives an empty string, not null.
            Assert.Equal(string.Empty, NetUtility.GetQueryValue("http://h/p?Name=Tom", "id"));
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", NetUtility.MD5Encrypt("abc", Encoding.UTF8));

            Assert.Equal(0, DBConvert.DBConvertToInt32(null));
            // DBNull falls back to the supplied default; null without a default gives 0.
            Assert.Equal(5, DBConvert.DBConvertToInt32(DBNull.Value, 5));
            Assert.Equal((short)12, DBConvert.DBConvertToInt16("12"));
            Assert.Equal(3L, DBConvert.DBConvertToInt64(3.0));
            Assert.Equal(1f, DBConvert.DBConvertToSingle("x", 1f));

            var info = new ImeiInfo("3579", new Hashtable { { 1, "Maker" }, { 2, "G1" }, { 3, "480" }, { 7, "CN" } }, null);
            Assert.Equal(new object[] { "Maker", "G1", 480, "CN" }, new object[] { info.PhoneMaker, info.PhoneType, info.ScreenWidth, info.MakerCountry });

            var functions = new FunctionDic { { "reader", "PandaReader" } };
            Assert.Equal("PandaReader", functions["reader"]);
            // An unknown key returns the key itself instead of throwing.
            Assert.Equal("other", functions["other"]);

            var dict = new Dict();
            TypedValue first = new TypedValue(), second = new TypedValue();
            dict["k"] = first;
            dict["j"] = first;
            // Assigning to an existing key replaces its value. The same value may sit under two
            // keys, so the count is 2.
            dict["k"] = second;
            Assert.Equal(2, dict.Count);
            Assert.Same(second, dict.Single(kv => kv.Key == "k").TValue);
        }
    }
}
