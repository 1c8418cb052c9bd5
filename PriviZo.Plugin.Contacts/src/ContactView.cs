using System.ComponentModel;
using System.Windows.Forms;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 联系人名片：按集合顺序自上而下排列其各类信息(ContactKindView)
    /// </summary>
    public class ContactView : Control
    {
        private ContactKindCollection kinds;

        public ContactView()
        {
            kinds = new ContactKindCollection(this);
        }

        [Category("ContactView"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ContactKindCollection Kinds
        {
            get { return kinds; }
        }

        /// <summary>
        /// Kinds added here are children (ContactKindCollection.DoAdd); each takes the full width and
        /// keeps the height its own layout gave it.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int y = 0;
            foreach (ContactKindView kind in kinds)
            {
                if (kind.Parent != this) continue;
                kind.SetBounds(0, y, ClientSize.Width, 0, BoundsSpecified.Location | BoundsSpecified.Width);
                y += kind.Size.Height;
            }
        }
    }
}
