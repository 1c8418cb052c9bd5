using System;
using System.Text;
using System.Web;
using System.IO;
using System.Net;
using System.Threading;
using System.Reflection;
using System.Security.Cryptography;

namespace PriviZo.zalraTra
{
    public static partial class HttpHelper
    {
        /// <summary>
        /// Null postdata sends an empty body. Connection and HTTP error statuses surface as
        /// WebException from GetResponse.
        /// </summary>
        public static string HttpPost(string url, string postdata, Encoding encoding)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            // The header charset is the encoding's WebName, e.g. utf-8 for Encoding.UTF8, matching
            // how the bytes below are encoded.
            request.ContentType = "application/x-www-form-urlencoded; charset=" + encoding.WebName;
            byte[] data = encoding.GetBytes(postdata ?? string.Empty);
            // Must equal the number of bytes written below, or the request fails when the stream
            // closes.
            request.ContentLength = data.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }
            return ReadResponse(request, encoding);
        }

        /// <summary>
        /// isAsync: send in the background without waiting for the answer (returns null then)
        /// </summary>
        public static string HttpGet(string url, bool isAsync)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            if (isAsync)
            {
                // Exceptions in the background read are discarded, so none reach the caller or end
                // the pool thread.
                ThreadPool.QueueUserWorkItem(delegate
                {
                    try
                    {
                        ReadResponse(request, Encoding.Default);
                    }
                    catch
                    {
                    }
                });
                return null;
            }
            // Encoding.Default decodes the reply whatever charset the response declares.
            return ReadResponse(request, Encoding.Default);
        }

        private static string ReadResponse(HttpWebRequest request, Encoding encoding)
        {
            // Disposing the response releases the connection; the reader's stream closes with it.
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
            {
                return reader.ReadToEnd();
            }
        }
    }

    public static partial class Common
    {
        /// <summary>
        /// 截取字符串：isDoc 截断时加"..."，isPad 不足时补空格，isWide 汉字等宽字符按两个长度计
        /// </summary>
        public static string StringExt(string s, int length, bool isDoc, bool isPad, bool isWide)
        {
            // Null is treated as empty, so with isPad the result is length spaces.
            if (s == null)
            {
                s = string.Empty;
            }
            StringBuilder builder = new StringBuilder();
            int count = 0;
            foreach (char c in s)
            {
                // With isWide, any char above 0xFF counts 2. E.g. for length 5, two narrow chars
                // and one wide char use 4, and a second wide char would make 6, so the text is cut
                // there.
                int width = isWide && c > 0xFF ? 2 : 1;
                if (count + width > length)
                {
                    // The "..." goes beyond length, so a cut result can be 3 wider than asked, and
                    // it is never padded.
                    return isDoc ? builder.Append("...").ToString() : builder.ToString();
                }
                builder.Append(c);
                count += width;
            }
            // count never exceeds length here, so padding adds length - count spaces, e.g. 5 - 4 =
            // 1. It is negative only if length itself is.
            return isPad ? builder.Append(' ', length - count).ToString() : builder.ToString();
        }

        public static string FormatFileSize(long fileSize)
        {
            string[] units = { "B", "KB", "MB", "GB" };
            double size = fileSize;
            int unit = 0;
            // Stops below 1024 or at GB, e.g. 1536 -> "1.50 KB", 1023 -> "1023 B", and 5 TB ->
            // "5120.00 GB". Negative sizes stay in B.
            while (size >= 1024 && unit < units.Length - 1)
            {
                size /= 1024;
                unit++;
            }
            // Bytes show no decimals; the separator in other units follows the current culture.
            return size.ToString(unit == 0 ? "0" : "0.00") + " " + units[unit];
        }
    }

    public static partial class AssemblyHelper
    {
        /// <summary>
        /// 按文件路径或程序集名称加载，失败返回null
        /// </summary>
        public static Assembly LoadFromAssembly(string assemblyName)
        {
            try
            {
                // Anything that is not an existing file path is treated as an assembly display
                // name.
                return File.Exists(assemblyName) ? Assembly.LoadFrom(assemblyName) : Assembly.Load(assemblyName);
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return null;
            }
        }
    }

    public partial class Dict
    {
        public void SetKeyValue(string key, TypedValue value)
        {
            // Keys match with ordinal, case-sensitive ==. An existing entry keeps its position and
            // only its value changes; a new key is appended at the end.
            KeyValue item = Find(delegate(KeyValue kv) { return kv.Key == key; });
            if (item == null)
            {
                item = new KeyValue();
                item.Key = key;
                Add(item);
            }
            item.TValue = value;
        }
    }

    public partial class NetUtility
    {
        public static string GetQueryValue(string link, string key)
        {
            if (string.IsNullOrEmpty(link))
            {
                return string.Empty;
            }
            // IndexOf gives -1 without a '?', so +1 takes the whole link; "a=1&b=2" works like
            // "page?a=1&b=2".
            string query = link.Substring(link.IndexOf('?') + 1);
            foreach (string pair in query.Split('&'))
            {
                int index = pair.IndexOf('=');
                // A pair without '=' counts as a name with an empty value, and the first matching
                // pair wins.
                string name = index < 0 ? pair : pair.Substring(0, index);
                if (string.Equals(name, key, StringComparison.OrdinalIgnoreCase))
                {
                    string value = index < 0 ? string.Empty : pair.Substring(index + 1);
                    // isDecode is a static switch shared by all callers; UrlDecode also turns '+'
                    // into a space.
                    return isDecode ? HttpUtility.UrlDecode(value) : value;
                }
            }
            // An empty string, not null, stands for both a missing key and an empty value.
            return string.Empty;
        }

        /// <summary>
        /// Returns the MD5 digest as 32 lowercase hex chars, two per byte. strpwd must not be null.
        /// </summary>
        public static string MD5Encrypt(string strpwd, Encoding encoding)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder builder = new StringBuilder();
                foreach (byte b in md5.ComputeHash(encoding.GetBytes(strpwd)))
                {
                    builder.Append(b.ToString("x2"));
                }
                return builder.ToString();
            }
        }
    }

    public sealed partial class DownloadHelper
    {
        /// <summary>
        /// 下载到 savePath + suffix 临时文件，完成后改名；isAcceptRanges 时从临时文件已有长度续传；timeout 以秒计
        /// </summary>
        public void Download(string url, string savePath, bool isAcceptRanges, int timeout)
        {
            // These settings live in fields, so one DownloadHelper must run only one download at a
            // time.
            m_url = url;
            m_savepath = savePath;
            m_acceptranges = isAcceptRanges;
            m_timeout = timeout;
            DownloadCompletedEventArgs completed = new DownloadCompletedEventArgs();
            string tempPath = m_savepath + suffix;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(m_url);
                // timeout is in seconds and covers both the response wait and each read, e.g. 30
                // -> 30000 ms.
                request.Timeout = request.ReadWriteTimeout = m_timeout * 1000;
                // Resumes only when asked and a temp file exists; its length is the first missing
                // byte, e.g. 4096 bytes on disk -> Range bytes=4096-.
                long start = m_acceptranges && File.Exists(tempPath) ? new FileInfo(tempPath).Length : 0;
                if (start > 0)
                {
                    request.AddRange(start);
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    // the server may ignore the range and send the whole file
                    if (response.StatusCode != HttpStatusCode.PartialContent)
                    {
                        start = 0;
                    }
                    DownloadProgressEventArgs progress = new DownloadProgressEventArgs();
                    // -1 when the server gives no length; otherwise the resumed offset plus this
                    // response, e.g. 4096 + 6000 = 10096.
                    progress.TotalSize = response.ContentLength < 0 ? -1 : start + response.ContentLength;
                    progress.CompletedSize = start;
                    // Append keeps resumed bytes, while Create truncates a stale temp file when
                    // the whole file was sent.
                    using (Stream input = response.GetResponseStream())
                    using (FileStream output = new FileStream(tempPath, start > 0 ? FileMode.Append : FileMode.Create, FileAccess.Write))
                    {
                        byte[] buffer = new byte[m_bufferSize];
                        int read;
                        while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            output.Write(buffer, 0, read);
                            progress.CompletedSize += read;
                            if (DownloadProgress != null)
                            {
                                // The same args object is raised for every chunk, so handlers must
                                // copy values they keep. A handler that throws ends the download
                                // as a failure.
                                DownloadProgress(this, progress);
                            }
                        }
                    }
                }
                // An existing target is replaced first, because File.Move fails when the target
                // exists.
                if (File.Exists(m_savepath))
                {
                    File.Delete(m_savepath);
                }
                File.Move(tempPath, m_savepath);
                completed.Success = true;
            }
            catch (Exception ex)
            {
                // The temp file stays in place, so a later call with isAcceptRanges can resume it.
                completed.DownloadException = ex;
                completed.StateMessage = ex.Message;
            }
            if (DownloadCompleted != null)
            {
                // Raised on success and failure alike, on the calling thread; an exception from
                // this handler reaches the caller.
                DownloadCompleted(this, completed);
            }
        }
    }

    public static partial class DES
    {
        /// <summary>
        /// 用框架的DES就地加密(isEncrypt)或解密文件，失败时文件不变并返回false
        /// </summary>
        public static bool DesCryptoFile(string path, string key, string IV, bool isEncrypt)
        {
            try
            {
                using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
                {
                    // DES needs exactly 8 bytes for key and IV, e.g. an 8-character ASCII string.
                    // Other lengths throw, and the method returns false.
                    des.Key = Encoding.UTF8.GetBytes(key);
                    des.IV = Encoding.UTF8.GetBytes(IV);
                    byte[] data = File.ReadAllBytes(path);
                    using (ICryptoTransform transform = isEncrypt ? des.CreateEncryptor() : des.CreateDecryptor())
                    {
                        // Uses the default CBC mode and PKCS7 padding, so output grows to the next
                        // multiple of 8 with at least one pad byte, e.g. 16 -> 24.
                        data = transform.TransformFinalBlock(data, 0, data.Length);
                    }
                    File.WriteAllBytes(path, data);
                }
                return true;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                return false;
            }
        }
    }

    public sealed partial class ThreadWrapper
    {
        public void Start()
        {
            // Thread.Start throws if called twice, so each wrapper runs only once.
            m_thread.Start();
        }

        public void Start(object parameter)
        {
            // Valid only for wrappers built with a ParameterizedThreadStart; on a ThreadStart
            // wrapper, Thread.Start(object) throws.
            m_thread.Start(parameter);
        }

        private void ThreadStartWrapper()
        {
            Run(delegate { defaultStartDelegate(); });
        }

        private void ParameterizedThreadStartWrapper(object obj)
        {
            Run(delegate { parameterizedStartDelegate(obj); });
        }

        private void Run(ThreadStart start)
        {
            try
            {
                // Order per run: ThreadStartRun, then the task, then on failure LastException and
                // ThreadException. ThreadStopRun always comes last, even when the error is
                // rethrown.
                if (ThreadStartRun != null)
                {
                    ThreadStartRun(this, EventArgs.Empty);
                }
                start();
            }
            catch (Exception ex)
            {
                m_lastException = ex;
                EventHandler handler = ThreadException;
                if (handler != null)
                {
                    if (m_synchronizeObject != null && m_synchronizeObject.InvokeRequired)
                    {
                        // BeginInvoke does not wait, so the rethrow below can happen before
                        // ThreadException handlers run.
                        m_synchronizeObject.BeginInvoke(handler, new object[] { this, EventArgs.Empty });
                    }
                    else
                    {
                        handler(this, EventArgs.Empty);
                    }
                }
                if (throwOnError)
                {
                    // With the default ThrowOnError true, the exception leaves the thread
                    // unhandled, which the runtime treats as fatal to the process.
                    throw;
                }
            }
            finally
            {
                if (ThreadStopRun != null)
                {
                    ThreadStopRun(this, EventArgs.Empty);
                }
            }
        }
    }

    public static partial class DBConvert
    {
        public static short DBConvertToInt16(object dbData, short defaultValue)
        {
            // Null, DBNull and values Convert.ChangeType rejects all give defaultValue in these
            // overloads.
            return DBConvertTo<short>(dbData, defaultValue);
        }

        public static int DBConvertToInt32(object dbData, int defaultValue)
        {
            return DBConvertTo<int>(dbData, defaultValue);
        }

        public static long DBConvertToInt64(object dbData, long defaultValue)
        {
            return DBConvertTo<long>(dbData, defaultValue);
        }

        public static float DBConvertToSingle(object dbData, float defaultValue)
        {
            return DBConvertTo<float>(dbData, defaultValue);
        }
    }

    /// <summary>
    /// Same shape as ParameterizedThreadStart, so StartThreadTask can wrap it directly.
    /// </summary>
    public delegate void ThreadTask(object param);

    public static partial class TaskHelper
    {
        /// <summary>
        /// 在后台线程中执行任务，name 为线程名
        /// </summary>
        public static void StartThreadTask(ThreadTask task, object param, string name)
        {
            // The thread name becomes "ND_" + name; a null name gives "ND_".
            ThreadWrapper thread = new ThreadWrapper(name, new ParameterizedThreadStart(task));
            // Background, so it does not keep the process alive after the foreground threads end.
            thread.IsBackground = true;
            thread.Start(param);
        }
    }

    public static class AndroidResource
    {
        /// <summary>
        /// 当前连接手机的IMEI，未知时为null
        /// </summary>
        public static string AndroidIMEI
        {
            get { return Account.CurrentImei; }
        }
    }
}
