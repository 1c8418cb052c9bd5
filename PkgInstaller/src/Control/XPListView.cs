using System;
using System.Windows.Forms;

namespace PkgInstaller.Control
{
    // The list view and item types XPListViewItemCollection is written for; nothing more is used of them.
    public class XPListView : ListView
    {
    }

    public class XPListViewItem : ListViewItem
    {
    }

    public delegate void ItemAddedEventHandler(object sender, EventArgs e);

    public delegate void ItemRemovedEventHandler(object sender, EventArgs e);
}
