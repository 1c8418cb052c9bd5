using System;

namespace PriviZo.UILibPlus
{
    /// <summary>
    /// Adds no members; it only gives this event its own argument type.
    /// </summary>
    public class ProgressReportEventArgs : EventArgs
    {
    }
}
