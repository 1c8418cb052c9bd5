using System;

namespace PriviZo.Plugin
{
    public partial class ndScheduleListItem : IDisposable
    {
        /// <summary>
        /// Releases the Font the item owns.
        /// </summary>
        public void Dispose()
        {
            if (m_font != null)
            {
                m_font.Dispose();
                m_font = null;
            }
        }
    }
}
