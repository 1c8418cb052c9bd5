using System;

namespace PriviZo.Plugin
{
    internal partial class Month : IDisposable
    {
        public void Dispose()
        {
            // If m_region was never assigned this throws, and m_font is not released.
            m_region.Dispose();
            m_font.Dispose();
        }
    }
}
