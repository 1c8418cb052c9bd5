using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 名片上的一类信息（如电话）：标题行下按集合顺序排列其信息视图(ContactInfoView)
    /// </summary>
    public class ContactKindView : ContactViewItemBase
    {
        private ContactInfoViewCollection infoViews;

        public ContactKindView()
        {
            infoViews = new ContactInfoViewCollection(this);
        }

        [Category("ContactKindView"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ContactInfoViewCollection InfoViews
        {
            get { return infoViews; }
        }

        /// <summary>
        /// The title takes the first row; the kind then grows to hold every info view.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int y = ContactInfoView.RowHeight;
            foreach (ContactInfoView view in infoViews)
            {
                // Views inserted without Add never became children, so they are skipped and take
                // no space.
                if (view.Parent != this) continue;
                // The height is left to the info view, whose DefaultSize gives RowHeight.
                view.SetBounds(0, y, ClientSize.Width, 0, BoundsSpecified.Location | BoundsSpecified.Width);
                y += view.Size.Height;
            }
            // With two info views of 28, the kind is 28 + 28 + 28 = 84 high. With none, it is just
            // the 28-high title row.
            Size = new Size(Size.Width, y);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 0, ClientSize.Width - 4, ContactInfoView.RowHeight), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }
}
