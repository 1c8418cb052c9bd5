/*
 * Renderer for NdContextMenuStrip. It fills the background with the back colour and draws a
 * one-pixel border in the skin's ndBorderColor. It fills a highlight behind the selected enabled
 * item and draws item text in a colour chosen from the item's state. Check marks are not drawn.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace PriviZo.Plugin
{
    class NdToolStripRender : ToolStripRenderer
    {
        /// <summary>
        /// Kept so the skin is read at paint time, so a changed border colour shows on the next
        /// repaint.
        /// </summary>
        NdContextMenuStrip mToolStrip;

        Dictionary<ToolStripItem, TextItemCollection> dicTextItems;

        public NdToolStripRender(NdContextMenuStrip toolstrip)
            : base()
        {
            mToolStrip = toolstrip;
            dicTextItems = new Dictionary<ToolStripItem, TextItemCollection>();
        }

        /// <summary>
        /// Empty override, so no check mark is drawn.
        /// </summary>
        protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
        {

        }

        // The base renderer paints no background, border, selection or text of its own, so the menu
        // draws them here, its border in the skin's colour.
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(e.BackColor))
            {
                e.Graphics.FillRectangle(brush, e.AffectedBounds);
            }
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            using (Pen pen = new Pen(mToolStrip.ndSkin.ndBorderColor))
            {
                // Width - 1 and Height - 1 because DrawRectangle with a one-pixel pen covers one
                // pixel past the given size. A 100×50 menu draws from (0,0) to (99,49).
                e.Graphics.DrawRectangle(pen, 0, 0, e.ToolStrip.Width - 1, e.ToolStrip.Height - 1);
            }
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            if (e.Item.Selected && e.Item.Enabled)
            {
                // Inset two pixels at each side: x starts at 2 and the width is Width - 4.
                e.Graphics.FillRectangle(SystemBrushes.Highlight, 2, 0, e.Item.Width - 4, e.Item.Height);
            }
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            // Disabled is checked first, so a selected disabled item is grey. Selected text uses
            // HighlightText to match the Highlight fill.
            Color color = !e.Item.Enabled ? SystemColors.GrayText : e.Item.Selected ? SystemColors.HighlightText : e.TextColor;
            // TextRenderer draws with GDI and keeps the item's own TextFormat flags.
            TextRenderer.DrawText(e.Graphics, e.Text, e.TextFont, e.TextRectangle, color, e.TextFormat);
        }
    }
}
