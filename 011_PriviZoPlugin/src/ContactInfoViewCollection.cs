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

      public ContactKindView ContactKindView
      {
          get { return contactKindView; }
      }

    }
}
