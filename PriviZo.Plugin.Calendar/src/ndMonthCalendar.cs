using System.Windows.Forms;

namespace PriviZo.Plugin
{
    /// <summary>
    /// Month calendar control; its parts (Header, WeekNumber, Week, Month, Footer, Day) take its font.
    /// </summary>
    public class ndMonthCalendar : Control
    {
    }
}
