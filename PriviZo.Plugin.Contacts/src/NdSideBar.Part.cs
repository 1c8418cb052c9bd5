using System;

namespace PriviZo.Plugin
{
    public partial class NdSideBar
    {
        #region IComponent 成员

        /// <summary>
        /// The side bar holds nothing of its own to release; its owner learns of the end through Disposed.
        /// </summary>
        public void Dispose()
        {
            if (Disposed != null) Disposed(this, EventArgs.Empty);
        }

        #endregion
    }
}
