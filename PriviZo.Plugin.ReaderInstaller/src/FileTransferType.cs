namespace PriviZo.Plugin
{
    /// <summary>
    /// 文件传输类型
    /// </summary>
    internal enum FileTransferType
    {
        /// <summary>
        /// Direction of a transfer; no numeric values are assigned.
        /// </summary>
        UpLoad,
        DownLoad,
    }
}
