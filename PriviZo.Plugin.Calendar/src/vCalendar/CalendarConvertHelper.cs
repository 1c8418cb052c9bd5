/*
 * Declares the internal CalendarConvertHelper class, which has no members.
 */
using System.Data.Common;
using System.Windows.Forms;

namespace PriviZo.Plugin.vCalendar
{
    internal class CalendarConvertHelper
    {
    }
}
