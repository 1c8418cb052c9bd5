using System;
using System.Drawing;
using System.Windows.Forms;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 名片上的一条信息：左侧为标签(Text)，右侧为子类放入的编辑控件
    /// </summary>
    public class ContactInfoView : ContactViewItemBase
    {
        internal const int RowHeight = 28;
        internal const int LabelWidth = 80;

        public ContactInfoView()
        {
        }

        public ContactInfoView(string label)
        {
            Text = label;
        }

        protected override Size DefaultSize
        {
            get { return new Size(240, RowHeight); }
        }

        /// <summary>
        /// An editor of the view was validated, so the view reports itself validated to its container.
        /// </summary>
        protected void DoValidated(object sender, EventArgs e)
        {
            OnValidated(e);
        }

        /// <summary>
        /// 清除修改标记
        /// </summary>
        public virtual void Clear()
        {
            IsValueChanged = false;
        }

        /// <summary>
        /// Every editor fills the row right of the label, centred in it.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            foreach (Control c in Controls)
            {
                c.SetBounds(LabelWidth, (RowHeight - c.Height) / 2, Math.Max(0, ClientSize.Width - LabelWidth - 4), c.Height);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 0, LabelWidth - 4, RowHeight), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }
}
