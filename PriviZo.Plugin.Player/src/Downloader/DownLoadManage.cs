using System;
using System.Data.Common;
using System.IO;
using ndUtility;

namespace PriviZo.Plugin.Downloader
{
	/// <summary>
	/// 下载管理器
	/// </summary>
	public partial class DownLoadManage : IDisposable
	{
		/// <summary>
		/// Guards creation of the single shared instance.
		/// </summary>
		private static readonly object locker = new object ();

		private static DownLoadManage instance;

		public static readonly string downLoadCfgdbdir;
		private static readonly string downLoadCfgdb;

		/// <summary>
		/// 暂停中的文件清理周期
		/// </summary>
		private static readonly int ClearIntervalDays;

		private DbConnection downConn = null;

		/// <summary>
		/// Startup runs again here because this type can be touched without PlayerLib ever loading
		/// first.
		/// </summary>
		static DownLoadManage ()
		{
			ndUtility.ndInitlize.Startup ();
			// The config database sits beside the downloaded videos and lists.
			downLoadCfgdbdir = Path.GetDirectoryName (Global.globalDownPath);
			downLoadCfgdb = Path.Combine (downLoadCfgdbdir, "DownLoadCfg.db");
			ClearIntervalDays = 7;
		}
	}
}
