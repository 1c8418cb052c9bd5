using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using PriviZo.Plugin;
using Xunit;

namespace Tests
{
    [Collection("WinForms")]
    public class ContactEditorTests
    {
        public class NoteKind : ContactKindView { }

        /// <summary>
        /// Offers two item types, so the add button gets its type menu.
        /// </summary>
        private class TwoTypeEditor : ContactViewEditor
        {
            public TwoTypeEditor() : base(typeof(ContactKindCollection)) { }
            protected override Type[] CreateNewItemTypes() { return new[] { typeof(ContactKindView), typeof(NoteKind) }; }
        }

        /// <summary>
        /// Plays the property grid's part: shows the editor's form and lets the test drive it.
        /// </summary>
        private class Host : ITypeDescriptorContext, IWindowsFormsEditorService
        {
            public Action<Form> Drive;
            /// <summary>
            /// Only the editor service is offered, so the editor shows its form through ShowDialog
            /// below.
            /// </summary>
            public object GetService(Type t) { return t == typeof(IWindowsFormsEditorService) ? this : null; }
            /// <summary>
            /// The form is shown modeless so the test can drive it on this thread. The result comes
            /// from the button the test pressed.
            /// </summary>
            public DialogResult ShowDialog(Form f)
            {
                f.Show();
                Application.DoEvents();
                Drive(f);
                f.Close();
                return f.DialogResult;
            }
            public void CloseDropDown() { }
            public void DropDownControl(Control c) { }
            public IContainer Container { get { return null; } }
            public object Instance { get { return null; } }
            public PropertyDescriptor PropertyDescriptor { get { return null; } }
            public void OnComponentChanged() { }
            /// <summary>
            /// Returning true lets every change go ahead.
            /// </summary>
            public bool OnComponentChanging() { return true; }
        }

        private static void Press(Form f, string button)
        {
            ContactCardTests.Field<Button>(f, button).PerformClick();
        }

        /// <summary>
        /// A left press and release at x, as the mouse sends them.
        /// </summary>
        private static void MouseClick(Control c, int x)
        {
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            // lParam holds y in the high word and x in the low word. For a height of 23: 11 << 16
            // | 5 = 0xB0005.
            IntPtr at = (IntPtr)((c.Height / 2 << 16) | x);
            // wParam 1 marks the left button as held.
            wndProc.Invoke(c, new object[] { Message.Create(c.Handle, 0x201, (IntPtr)1, at) }); // WM_LBUTTONDOWN
            wndProc.Invoke(c, new object[] { Message.Create(c.Handle, 0x202, IntPtr.Zero, at) }); // WM_LBUTTONUP
            Application.DoEvents();
        }

        [Fact]
        public void EditorAddsRemovesMovesEditsAndKeepsOnlyOnOk()
        {
            var view = new ContactView();
            ContactKindView a = new ContactKindView(), b = new ContactKindView(), c = new ContactKindView();
            view.Kinds.Add(a);
            view.Kinds.Add(b);
            view.Kinds.Add(c);
            Assert.IsType<ContactViewEditor>(TypeDescriptor.GetEditor(view.Kinds, typeof(UITypeEditor)));
            var host = new Host();
            ListBox list = null;
            host.Drive = f =>
            {
                list = ContactCardTests.Field<ListBox>(f, "listbox");
                Assert.Equal(3, list.Items.Count);
                var add = ContactCardTests.Field<Button>(f, "addButton");
                var menu = ContactCardTests.Field<ContextMenuStrip>(f, "addDownMenu");
                add.Refresh();
                MouseClick(add, 5);               // left part: one item of the first type
                Assert.Equal(4, list.Items.Count);
                // The last few pixels are the arrow part, which only opens the type menu and adds
                // nothing.
                MouseClick(add, add.Width - 8);   // arrow: only the type menu
                Assert.True(menu.Visible);
                Assert.Equal(4, list.Items.Count);
                menu.Items[1].PerformClick();
                Assert.Equal(5, list.Items.Count);
                // The new item is selected in the property grid.
                Assert.IsType<NoteKind>(((PropertyGrid)ContactCardTests.Field<Control>(f, "propertyBrowser")).SelectedObject);
                list.SelectedIndex = 0;
                Press(f, "removeButton");
                Press(f, "downButton");
                Press(f, "cancelButton");
            };
            new TwoTypeEditor().EditValue(host, host, view.Kinds);
            // Cancel undoes the adds, the remove and the move.
            Assert.Equal(new[] { a, b, c }, view.Kinds.Cast<ContactKindView>());
            // The keys are unchanged after Cancel as well.
            Assert.Equal(new[] { "ContactKindView1", "ContactKindView2", "ContactKindView3" }, view.Kinds.Cast<ContactKindView>().Select(k => k.Key));

            host.Drive = f =>
            {
                list = ContactCardTests.Field<ListBox>(f, "listbox");
                // Clicking a menu entry adds its type even when the menu is closed.
                ContactCardTests.Field<ContextMenuStrip>(f, "addDownMenu").Items[1].PerformClick(); // a b c note
                list.SelectedIndex = 0;
                Press(f, "downButton");   // b a c note
                list.SelectedIndex = 2;
                Press(f, "removeButton"); // b a note, note selected
                Press(f, "upButton");     // b note a
                var grid = (PropertyGrid)ContactCardTests.Field<Control>(f, "propertyBrowser");
                GridItem root = grid.SelectedGridItem;
                while (root.Parent != null) root = root.Parent;
                GridItem text = Flatten(root).First(i => i.Label == "Text");
                // Mono's grid entry sets the value as the grid's own editing does, raising PropertyValueChanged.
                var args = new object[] { "备注", null };
                // This overload reports an error through its out string and returns true on
                // success.
                Assert.True((bool)text.GetType().GetMethod("SetValue", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null,
                    new[] { typeof(object), typeof(string).MakeByRefType() }, null).Invoke(text, args));
                Press(f, "okButton");
            };
            new TwoTypeEditor().EditValue(host, host, view.Kinds);
            ContactKindView[] kinds = view.Kinds.Cast<ContactKindView>().ToArray();
            Assert.Equal(3, kinds.Length);
            // OK keeps the final order: b, note, a.
            Assert.Equal(new[] { b, a }, new[] { kinds[0], kinds[2] });
            Assert.IsType<NoteKind>(kinds[1]);
            Assert.Equal("备注", kinds[1].Text);
            // The list is emptied once the form closes.
            Assert.Equal(0, list.Items.Count);
        }

        private static System.Collections.Generic.IEnumerable<GridItem> Flatten(GridItem item)
        {
            yield return item;
            foreach (GridItem child in item.GridItems)
                foreach (GridItem g in Flatten(child)) yield return g;
        }

        [Fact]
        public void ContextMenuShowsItemsWithoutCheckAndRaisesClick()
        {
            using (var form = new Form())
            {
                var menu = new NdContextMenuStrip();
                var clicked = new System.Collections.Generic.List<string>();
                foreach (string t in new[] { "复制", "粘贴", "删除" })
                    menu.Items.Add(t, null, (s, e) => clicked.Add(((ToolStripItem)s).Text));
                ((ToolStripMenuItem)menu.Items[0]).Checked = true;
                form.Show();
                menu.Show(form, 10, 10);
                Application.DoEvents();
                Assert.True(menu.Visible && menu.Items[2].Bounds.Top > menu.Items[0].Bounds.Top);
                using (var shot = new Bitmap(menu.Width, menu.Height))
                {
                    // The item's text is drawn in the text colour on the menu's own background.
                    menu.DrawToBitmap(shot, new Rectangle(Point.Empty, shot.Size));
                    Rectangle r = menu.Items[1].Bounds;
                    // Just inside the item's corner there is only the menu background, with no
                    // highlight or check mark.
                    Assert.Equal(menu.BackColor.ToArgb(), shot.GetPixel(r.Left + 3, r.Top + 1).ToArgb());
                    // Some pixel of the item's text must be drawn in exactly its ForeColor.
                    Assert.Contains(Enumerable.Range(r.Left, r.Width).SelectMany(x => Enumerable.Range(r.Top, r.Height).Select(y => shot.GetPixel(x, y).ToArgb())), p => p == menu.Items[1].ForeColor.ToArgb());
                }

                using (var bmp = new Bitmap(20, 20))
                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    menu.Renderer.DrawItemCheck(new ToolStripItemImageRenderEventArgs(g, menu.Items[0], new Rectangle(2, 2, 16, 16)));
                    // The renderer draws no check mark, so the centre stays white although the
                    // item is checked.
                    Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(10, 10).ToArgb());
                }
                menu.Items[1].PerformClick();
                // Only the handler of the clicked item runs.
                Assert.Equal(new[] { "粘贴" }, clicked);
                menu.Close();
            }
        }

        [Fact]
        public void TextItemCollectionWorksThroughIList()
        {
            IList list = new TextItemCollection();
            TextItem a = new TextItem { Text = "a" }, b = new TextItem { Text = "b" }, c = new TextItem { Text = "c" };
            Assert.Equal(0, list.Add(a));
            Assert.Equal(1, list.Add(c));
            list.Insert(1, b);
            Assert.Equal(1, list.IndexOf(b));
            Assert.True(list.Contains(c));
            // Contains compares items, so a string with the same text is not found.
            Assert.False(list.Contains("c"));
            list.Remove(a);
            // After a is removed the list is b, c, so index 1 is c.
            list.RemoveAt(1);
            Assert.Equal(new[] { "b" }, list.Cast<TextItem>().Select(t => t.Text));
            var copy = new TextItem[2];
            list.CopyTo(copy, 1);
            // CopyTo starts at index 1 and leaves copy[0] empty.
            Assert.Same(b, copy[1]);
            list.Clear();
            Assert.Equal(0, list.Count);
        }
    }
}
