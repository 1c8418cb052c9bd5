// Stand-in for Microsoft Outlook's object model (the Microsoft.Office.Interop.Outlook COM interop),
// which needs Outlook installed and running. It has only the members the contacts import (PriviZo.Plugin.Contacts)
// calls: the contacts folder of the MAPI namespace and the fields of a contact. Its contacts are the
// ones a run puts into Application.Contacts.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlDefaultFolders
    {
        olFolderContacts = 10,
    }

    public class Application
    {
        /// <summary>The contacts this "Outlook" holds; a run or a test fills it.</summary>
        public static readonly List<ContactItem> Contacts = new List<ContactItem>();

        public NameSpace GetNamespace(string type)
        {
            return new NameSpace();
        }
    }

    public class NameSpace
    {
        public MAPIFolder GetDefaultFolder(OlDefaultFolders folder)
        {
            return new MAPIFolder();
        }
    }

    public class MAPIFolder
    {
        public Items Items
        {
            get { return new Items(Application.Contacts.ToArray()); }
        }
    }

    public class Items : IEnumerable
    {
        private readonly object[] _items;

        internal Items(object[] items)
        {
            _items = items;
        }

        public IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }
    }

    public class ContactItem
    {
        public string FullName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MobileTelephoneNumber { get; set; }
        public string HomeTelephoneNumber { get; set; }
        public string BusinessTelephoneNumber { get; set; }
        public string Email1Address { get; set; }
        public string HomeAddressStreet { get; set; }
        public string HomeAddressCity { get; set; }
        public string HomeAddressState { get; set; }
        public string HomeAddressPostalCode { get; set; }
        public string CompanyName { get; set; }
        public string JobTitle { get; set; }
    }
}
