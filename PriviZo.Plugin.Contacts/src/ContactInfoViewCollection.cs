namespace PriviZo.Plugin
{
	using System.ComponentModel.Design;
	using System.ComponentModel;

	/// <summary>
	/// A typed collection used by the ContactKindView to store and
	/// manage <see cref="ContactInfoView"/> instances.
	/// </summary>
	[EditorAttribute("PriviZo.Plugin.ContactInfoViewEditor", typeof(System.Drawing.Design.UITypeEditor))]
	public class ContactInfoViewCollection : ContactCollectionBase<ContactInfoView>
    {
      private ContactKindView contactKindView;
      
      /// <summary>
      /// Keeps the ContactKindView that owns these info views.
      /// </summary>
      public ContactInfoViewCollection(ContactKindView view)
      {
        this.contactKindView=view;
      }

      /// <summary>
      /// An info view added here becomes a child of the kind, which lays it out.
      /// </summary>
      protected override void DoAdd(ContactInfoView item)
      {
        contactKindView.Controls.Add(item);
      }

      public ContactKindView ContactKindView
      {
          get { return contactKindView; }
      }

    }
}
