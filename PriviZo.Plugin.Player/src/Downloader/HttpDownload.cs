/*
 * Holds a referer string and two streams: one for the remote response and one for the local copy
 * being written.
 */
using System.IO;

namespace PriviZo.Plugin.Downloader
{
    /// <summary>
    /// HttpDownload 的摘要说明。
    /// </summary>
    public class HttpDownload
    {
        private string mReferer = "http://downloads.example";

        private Stream webResponseStream = null;//远程资源的响应流
        private Stream localSaveStream = null;//用来储存的本地流
    }
}
