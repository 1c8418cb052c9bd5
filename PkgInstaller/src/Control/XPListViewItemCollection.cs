/*
 * Wraps the base ListView item collection of an XPListView, with the index setter and CopyTo typed
 * for XPListViewItem; both store through the base collection.
 */
using System;
using System.Windows.Forms;

namespace PkgInstaller.Control
{
    public partial class XPListViewItemCollection : ListView.ListViewItemCollection
    {
        public event ItemAddedEventHandler ItemAdded;
        public event ItemRemovedEventHandler ItemRemoved;

        public XPListViewItemCollection(XPListView owner)
            : base(owner)
        {
        }

        public new XPListViewItem this[int displayIndex]
        {
            set { base[displayIndex] = value; }
        }

        public void CopyTo(XPListViewItem[] array, int index)
        {
            base.CopyTo(array, index);
        }
    }
}
