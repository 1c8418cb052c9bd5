using System.Windows.Forms;

namespace PriviZo.Plugin
{
    /// <summary>
    /// Month event view control; its parts (eHeader, eWeekNumber, eWeek, eFooter) take its font.
    /// </summary>
    public class ndMonthEvent : Control
    {
    }
}
