/*
 * Declares the state CalendarDB keeps: a database connection, an error message, static local and
 * remote file paths, and a static instance slot with a lock object. It also exposes a
 * download-success flag through DownFileSuccess.
 */
using System.Data.Common;
using System.Windows.Forms;
using PriviZo.Plugin.vCalendar;
namespace PriviZo.Plugin
{
    public class CalendarDB
    {
        private DbConnection calendarConn;
        private string strErrorMessage;

        private static string localFile;
        private static string remoteFile;
        private static string GTI9000RemoteFile;

        private static CalendarDB instance = null;
        private static readonly object locker = new object();
        private bool downFileSuccess = false;
        
        public bool DownFileSuccess
        {
            set { downFileSuccess = value; }
            get { return downFileSuccess; }
        }
        public bool IsGTI9000Phone { get; }
    }
}
