using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace PriviZo.Plugin
{
    class NdToolStripRender : ToolStripRenderer
    {
        NdContextMenuStrip mToolStrip;

        /// <summary>
        /// Keeps text items for each menu item; entries are only added by other code, and nothing
        /// here removes them when items are removed.
        /// </summary>
        Dictionary<ToolStripItem, TextItemCollection> dicTextItems;

        public NdToolStripRender(NdContextMenuStrip toolstrip)
            : base()
        {
            mToolStrip = toolstrip;
            dicTextItems = new Dictionary<ToolStripItem, TextItemCollection>();
        }

        /// <summary>
        /// Left empty so the base renderer's check mark is never drawn.
        /// </summary>
        protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
        {

        }
    }
}
