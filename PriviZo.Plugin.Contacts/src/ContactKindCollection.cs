namespace PriviZo.Plugin
{
	/// <summary>
	/// A typed collection used by the ContactView to store ContactKindView instances.
	/// </summary>
	public class ContactKindCollection : ContactCollectionBase<ContactKindView>
    {
      private ContactView conView;
      
      internal ContactView ConView
      {
          get { return conView; }
      }
      
      /// <summary>
      /// Keeps the owning ContactView, which is exposed only inside the assembly.
      /// </summary>
      public ContactKindCollection(ContactView view)
      {
          conView = view;
      }

      /// <summary>
      /// A kind added here becomes a child of the view, which lays it out.
      /// </summary>
      protected override void DoAdd(ContactKindView item)
      {
          conView.Controls.Add(item);
      }
      
	}
}
