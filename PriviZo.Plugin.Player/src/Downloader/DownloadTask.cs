/*
 * Describes one download job: the file and album it belongs to, its source, destination and type,
 * plus state, size, timing, speed and progress values that are filled in later. The constructor
 * sets the identifying strings and the destination, and keeps an ISynchronizeInvoke object for
 * running work on that object's thread. Most other values are set through write-only properties,
 * while Destination and LeaverTicks can only be read. The internal TaskFinished event lets code in
 * the same assembly subscribe to the end of the task.
 */
using System;
using System.Threading;
using System.ComponentModel;

namespace PriviZo.Plugin.Downloader
{
    /// <summary>
    /// DownTask 的摘要说明。
    /// </summary>
    public class DownloadTask
    {
        #region 属性

        private string originalUrl = null;

        private string albumID = null;
        private string albumName = null;
        private string fileID = null;
        private string fileName = null;
        private string fileURL = null;
        private string filePath = null;
        /// <summary>
        /// Size text from the constructor; the long m_fileSize written by Size is a separate field,
        /// so setting one leaves the other unchanged.
        /// </summary>
        private string fileSize = null;
        private string fileOrder = null;
        private string fileType = null;

        /// <summary>
        /// URL
        /// </summary>
        public string OriginalUrl
        {
            set { originalUrl = value; }
        }
        /// <summary>
        /// 影集ID
        /// </summary>
        public string AlbumID
        {
            set { albumID = value; }
        }
        /// <summary>
        /// 影集名称
        /// </summary>
        public string AlbumName
        {
            set { albumName = value; }
        }
        /// <summary>
        /// 源ID
        /// </summary>
        public string ID
        {
            set { fileID = value; }
        }
        /// <summary>
        /// 源名称
        /// </summary>
        public string FileName
        {
            set { fileName = value; }
        }
        /// <summary>
        /// 源地址
        /// </summary>
        public string FileURL
        {
            set { fileURL = value; }
        }
        /// <summary>
        /// 文件名
        /// </summary>
        public string FilePath
        {
            set { filePath = value; }
        }
        /// <summary>
        /// 文件大小
        /// </summary>
        public string FileSize
        {
            set { fileSize = value; }
        }
        /// <summary>
        /// 文件顺序
        /// </summary>
        public string FileOrder
        {
            set { fileOrder = value; }
        }
        /// <summary>
        /// 文件类型
        /// </summary>
        public string FileType
        {
            set { fileType = value; }
        }
        /// <summary>
        /// 源
        /// </summary>
        public string Source
        {
            set { m_source = value; }
        }
        string m_source = "";
        /// <summary>
        /// 文件路径
        /// </summary>
        public string Destination
        {
            get { return m_destination; }
        }
        /// <summary>
        /// Only the constructor assigns it, since Destination has no setter.
        /// </summary>
        string m_destination = "";
        /// <summary>
        /// 下载状态
        /// </summary>
        public DownloadStates State
        {
            set { m_state = value; }
        }
        /// <summary>
        /// A new task is Waitting until State is set.
        /// </summary>
        DownloadStates m_state = DownloadStates.Waitting;
        /// <summary>
        /// 文件大小
        /// </summary>
        public long Size
        {
            set { m_fileSize = value; }
        }
        /// <summary>
        /// -1 stays until Size is set, which keeps an unset size apart from a real 0-byte file.
        /// </summary>
        long m_fileSize = -1;
        /// <summary>
        /// 启动时间
        /// </summary>
        public long BeginTicks
        {
            get { return m_beginTick; }
            set { m_beginTick = value; }
        }
        /// <summary>
        /// -1 until a start time is assigned; PastTicks starts at 0 instead.
        /// </summary>
        long m_beginTick = -1;
        public long PastTicks
        {
            get { return m_pastTicks; }
            set { m_pastTicks = value; }
        }
        long m_pastTicks = 0;
        /// <summary>
        /// 剩余时间
        /// </summary>
        public long LeaverTicks
        {
            get { return m_lastTicks; }
        }
        /// <summary>
        /// LeaverTicks has no setter, so this value can only change inside the class.
        /// </summary>
        long m_lastTicks = -1;
        /// <summary>
        /// 传输速度
        /// </summary>
        public long Speed
        {
            set { m_speed = value; }
        }
        /// <summary>
        /// -1 until Speed is set.
        /// </summary>
        long m_speed = -1;//byte per second
        /// <summary>
        /// 百分比
        /// </summary>
        public double Percentage
        {
            get { return m_percentage; }
            set { m_percentage = value; }
        }
        double m_percentage = 0;
        bool m_cancel = false;//是否要撤销
        bool m_remove = false;
        /// <summary>
        /// Null until a thread is assigned to it.
        /// </summary>
        Thread m_Thread = null;
        private string m_suffix = "";
        /// <summary>
        /// Object that can run a delegate on its own thread through Invoke or BeginInvoke, such as
        /// a form; stored by the constructor.
        /// </summary>
        private ISynchronizeInvoke syncer;
        internal event EventHandler TaskFinished;
        #endregion

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="syncer"></param>
        /// <param name="id">ID</param>
        /// <param name="name">名称</param>
        /// <param name="albumID">影集ID</param>
        /// <param name="albumName">影集名称</param>
        /// <param name="source">URL地址</param>
        /// <param name="destination">文件路径</param>
        /// <param name="fileType">影集类型（电影/电视剧）</param>
        /// <param name="fileURL">文件URL</param>
        /// <param name="fileOrder">文件顺序</param>
        /// <param name="fileSize">文件大小</param>
        public DownloadTask(ISynchronizeInvoke syncer, string id, string name,string albumID,string albumName, string source, string destination, string fileType, string fileURL, string fileOrder, string fileSize)
        {
            // Arguments map by name, not by position: source goes to m_source and fileURL to
            // fileURL, so swapping those two arguments swaps the fields.
            this.syncer=syncer;
            this.fileID = id;
            this.fileName = name;
            this.m_source = source;
            this.m_destination = destination;
            this.albumID = albumID;
            this.albumName = albumName;
            this.fileType = fileType;
            this.fileURL = fileURL;
            this.fileOrder = fileOrder;
            this.fileSize = fileSize;
        }

        /// <summary>
        /// The body is empty, so calling Dispose releases nothing and leaves m_Thread as it is.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
