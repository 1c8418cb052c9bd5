namespace PriviZo.Plugin.NetCommunity
{
    public enum DownloadStates
    {
        /// <summary>
        /// Unknow is -1 so zero stays Waitting; values are explicit and should not be renumbered.
        /// </summary>
        Unknow = -1,//不知状态
        Waitting = 0,//等待
        Downloading = 1,//下载中
        Failed = 2,//失败
        Successful = 3,//成功
        Cancelled = 4//取消
    }
}
