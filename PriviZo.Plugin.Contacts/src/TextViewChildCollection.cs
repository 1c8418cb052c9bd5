namespace PriviZo.Plugin
{
	using System.ComponentModel;
	using System.ComponentModel.Design;

	/// <summary>
	/// A typed collection used by the TextInfoView to store and
	/// manage <see cref="TextViewChildInfo"/> instances.
	/// </summary>
	[EditorAttribute("PriviZo.Plugin.TextViewChildCollectionEditor", typeof(System.Drawing.Design.UITypeEditor))]
	public class TextViewChildCollection : ContactCollectionBase<TextViewChildInfo>{
        private TextInfoView view;
        /// <summary>
        /// Keeps the TextInfoView that owns and lays out these children.
        /// </summary>
        public TextViewChildCollection(TextInfoView view):base()
        {
            this.view = view;
        }

        /// <summary>
        /// The child's text box joins the view, which places it on the child's row.
        /// </summary>
        protected override void DoAdd(TextViewChildInfo item)
        {
            view.Controls.Add(item.TextBox);
        }
        public TextInfoView View
        {
            get { return view; }
        }

    }
}
