using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using PriviZo.Plugin;
using PriviZo.Plugin.Controls;
using Xunit;

namespace Tests
{
    [Collection("WinForms")]
    public class ContactCardTests
    {
        /// <summary>
        /// GetField on the runtime type with NonPublic does not find private fields declared in
        /// base classes.
        /// </summary>
        internal static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void CardLaysOutKindsInOrderAndMarksTypedRow()
        {
            using (var form = new Form { ClientSize = new Size(460, 260) })
            {
                var view = new ContactView { Dock = DockStyle.Fill };
                form.Controls.Add(view);
                form.Controls.Add(new ContactPhotoView { Dock = DockStyle.Left, AddText = "+", EditText = "...", DelText = "x" });
                var phone = new ContactKindView { Text = "电话" };
                var mobile = new TextInfoView { Text = "手机" };
                var home = new TextInfoView { Text = "住宅" };
                var second = new TextViewChildInfo { RowIndex = 1 };
                mobile.Childs.Add(new TextViewChildInfo());
                mobile.Childs.Add(second);
                home.Childs.Add(new TextViewChildInfo());
                phone.InfoViews.Add(mobile);
                phone.InfoViews.Add(home);
                var other = new ContactKindView { Text = "其他" };
                var birthday = new DateInfoView("生日");
                var group = new ComboBoxInfoView("分组");
                other.InfoViews.Add(birthday);
                other.InfoViews.Add(group);
                view.Kinds.Add(phone);
                view.Kinds.Add(other);
                form.Show();
                Application.DoEvents();

                // Title row, two rows of mobile, one of home; the second kind starts below the first.
                Assert.Equal(new[] { 28, 84, 112 }, new[] { mobile.Top, home.Top, phone.Size.Height });
                // The rows of a kind are placed relative to that kind, so they start again at 28.
                Assert.Equal(new[] { 112, 28, 56 }, new[] { other.Top, birthday.Top, group.Top });
                Assert.Equal(28, second.TextBox.Top - mobile.Childs[0].TextBox.Top);
                // Each kind fills the width of the view.
                Assert.Equal(view.ClientSize.Width, other.Width);
                // The row text boxes are hosted in their info view and not in the kind.
                Assert.Same(mobile, second.TextBox.Parent);

                second.TextBox.Text = "13800000000";
                // Editing one text box marks only its own info view as changed. Clear resets that
                // mark.
                Assert.True(mobile.IsValueChanged);
                Assert.False(home.IsValueChanged);
                Assert.Equal("13800000000", second.Value);
                mobile.Clear();
                Assert.False(mobile.IsValueChanged);
            }
        }

        [Fact]
        public void CollectionRefusesDuplicateAndEmptyKeys()
        {
            var kinds = new ContactView().Kinds;
            kinds.Add(new ContactKindView { Key = "Phone" });
            // A duplicate key throws a plain Exception, and the item is not added.
            Assert.Throws<Exception>(() => kinds.Add(new ContactKindView { Key = "Phone" }));
            Assert.Equal(1, kinds.Count);

            var b = new ContactKindView();
            var c = new ContactKindView();
            kinds.Add(b);
            kinds.Add(c);
            // A missing key is made from the type name and a running count.
            Assert.Equal(new[] { "ContactKindView1", "ContactKindView2" }, new[] { b.Key, c.Key });

            Assert.Throws<Exception>(() => c.Key = "");
            Assert.Throws<Exception>(() => c.Key = "Phone");
            // A rejected key leaves the old key in place.
            Assert.Equal("ContactKindView2", c.Key);
            c.Key = "Mail";
            // The indexer follows a rename.
            Assert.Same(c, kinds["Mail"]);

            var childs = new TextInfoView().Childs;
            var first = new TextViewChildInfo();
            var next = new TextViewChildInfo();
            childs.Add(first);
            childs.Add(next);
            Assert.Throws<Exception>(() => next.Key = first.Key);
            // Child collections keep the same unique-key rule.
            Assert.Equal("TextViewChildInfo2", next.Key);

            var row = new ContactInfoView();
            Assert.Equal(28, row.Height);
            row.Height = 56;
            // The cast reads Control's own Height, so the row's Height setter must reach it.
            Assert.Equal(56, ((Control)row).Height);
        }

        [Fact]
        public void PhotoButtonsRaiseTheirEventsAndClearDropsPhoto()
        {
            using (var form = new Form())
            using (var red = new Bitmap(8, 8))
            {
                using (var g = Graphics.FromImage(red)) g.Clear(Color.Red);
                var view = new ContactPhotoView();
                form.Controls.Add(view);
                form.Show();
                var raised = new List<string>();
                view.AddPhotoEvent += (s, e) => { raised.Add("add"); view.Image = red; };
                view.EditPhotoEvent += (s, e) => raised.Add("edit");
                view.DelPhotoEvent += (s, e) => { raised.Add("del"); view.Image = null; };
                view.PhotoChangedEvent += (s, e) => raised.Add("changed");
                // OnMouseClick is protected, so it is called through reflection. The button
                // rectangles exist only once the view has been laid out.
                MethodInfo click = typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (string name in new[] { "addBtnRect", "editBtnRect", "delBtnRect" })
                {
                    Rectangle r = Field<Rectangle>(view, name);
                    Assert.False(r.IsEmpty);
                    click.Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0) });
                }
                // PhotoChanged follows add and delete but not edit.
                Assert.Equal(new[] { "add", "changed", "edit", "del", "changed" }, raised);
                Assert.True(view.IsModifPhoto && view.IsValueChanged);

                view.Image = red;
                using (var shot = new Bitmap(view.Width, view.ClientSize.Height))
                {
                    view.DrawToBitmap(shot, new Rectangle(Point.Empty, shot.Size));
                    // The centre of the photo area, at y = 40, shows the image itself.
                    Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(view.Width / 2, 40).ToArgb());
                }
                // Clear drops the image and resets the changed mark.
                view.Clear();
                Assert.Null(view.Image);
                Assert.False(view.IsValueChanged);
            }
        }
    }
}
