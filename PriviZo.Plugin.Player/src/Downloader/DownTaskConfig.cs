using System;

namespace PriviZo.Plugin.Downloader
{
    /// <summary>
    /// DownTaskConfig 的摘要说明。
    /// </summary>
    public class DownTaskConfig
    {
        /// <summary>
        /// Both constructors leave the fields at their defaults unless values are given; the sizes
        /// are then 0 and the date is DateTime.MinValue.
        /// </summary>
        private string m_Name;
        private string m_URL;
        private string m_DownState;
        private string m_TempFilePath;
        private string m_FilePath;
        /// <summary>
        /// The sizes are longs, so files over 2 GB fit; no check keeps DownloadSize at or below
        /// TotalSize.
        /// </summary>
        private long m_TotalSize;
        private long m_DownloadSize;
        private DateTime m_DownLoadDate;

        #region 属性
        /// <summary>
        /// 任务名称
        /// </summary>
        public string Name
        {
            set {m_Name = value;}
        }
        /// <summary>
        /// 源地址
        /// </summary>
        public string URL
        {
            set {m_URL = value;}
        }
        /// <summary>
        /// 总大小
        /// </summary>
        public long TotalSize
        {
            set {m_TotalSize = value;}
        }
        /// <summary>
        /// 已下载大小
        /// </summary>
        public long DownloadSize
        {
            set {m_DownloadSize = value;}
        }
        /// <summary>
        /// 下载状态
        /// </summary>
        public string DownState
        {
            set {m_DownState = value;}
        }
        /// <summary>
        /// 临时存放路径
        /// </summary>
        public string TempFilePath
        {
            set {m_TempFilePath = value;}
        }
        /// <summary>
        /// 最终存放路径
        /// </summary>
        public string FilePath
        {
            set {m_FilePath = value;}
        }
        /// <summary>
        /// 下载时间
        /// </summary>
        public DateTime DownloadDate
        {
            set {m_DownLoadDate = value;}
        }
        #endregion

        /// <summary>
        /// 构造
        /// </summary>
        public DownTaskConfig()
		{
		}

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="name">任务名称</param>
        /// <param name="url">URL</param>
        /// <param name="state">下载状态</param>
        /// <param name="tmpFile">临时存放地址</param>
        /// <param name="file">最终地址</param>
        /// <param name="size">总大小</param>
        /// <param name="downloadSize">已下载大小</param>
        /// <param name="dtTime">时间</param>
        public DownTaskConfig(string name,string url,string state,string tmpFile,string file,long size,long downloadSize,DateTime dtTime)
		{
            // Every argument is stored as given, with no check for null or range.
            m_Name = name;
            m_URL = url;
            m_DownState = state;
            m_TempFilePath = tmpFile;
            m_FilePath = file;
            m_TotalSize = size;
            m_DownloadSize = downloadSize;
            m_DownLoadDate = dtTime;
		}
	}
}
