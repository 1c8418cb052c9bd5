/*
 * Formats a DateTime as a yyyyMMdd string and defines a TimeZone type that pairs an area name with
 * a short name.
 */
using System;
using System.Windows.Forms;

namespace PriviZo.Plugin.vCalendar
{
	/// <summary>
	/// vCalendarHelper 把数据转换成日历格式vCalendar（vcs）.
	/// </summary>
	public class vCalendarHelper
	{
		/// <summary>
		/// Returns eight digits: the four-digit year, then the two-digit month and day, with no
		/// separators and no time part.
		/// </summary>
		private static string getYYYYMMDD(DateTime dt)
		{
			return dt.ToString("yyyyMMdd");
		}
	}
}

namespace PriviZo.Plugin
{
	/// <summary>
	/// Inside PriviZo.Plugin this name hides System.TimeZone, so code there that wants the
	/// framework type has to qualify it.
	/// </summary>
	public class TimeZone
	{
		private string areaTimeZone;
		private string timeZone;

		public TimeZone(string areaTimeZone, string timeZone)
		{
			this.areaTimeZone = areaTimeZone;
			this.timeZone = timeZone;
		}

		public string AreaTimeZone
		{
			get{return areaTimeZone;}
		}

		public string ShortTimeZone
		{
			get{return timeZone;}
		}
	}
}
