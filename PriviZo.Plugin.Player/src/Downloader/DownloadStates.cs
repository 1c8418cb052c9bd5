namespace PriviZo.Plugin.Downloader
{
	/// <summary>
	/// 下载状态
	/// </summary>
	public enum DownloadStates
	{
		/// <summary>
		/// 未知
		/// </summary>
		Unknow=-1,
		/// <summary>
		/// 等待
		/// </summary>
		Waitting=0,
		/// <summary>
		/// 下载中
		/// </summary>
		Downloading=1,
		/// <summary>
		/// 失败
		/// </summary>
		Failed=2,
		/// <summary>
		/// 完成
		/// </summary>
		Successful=3,
		/// <summary>
		/// 取消
		/// </summary>
		Cancelled=4
	}
}
