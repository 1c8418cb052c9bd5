namespace PriviZo.Plugin.Downloader
{
	public partial class DownLoadManage
	{
		public void Dispose ()
		{
			// downConn is left set, so a second Dispose calls Close again.
			if (downConn != null)
				downConn.Close ();
		}
	}
}
