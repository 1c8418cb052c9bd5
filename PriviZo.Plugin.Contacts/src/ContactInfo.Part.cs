using System.Collections.Generic;

namespace PriviZo.Plugin
{
    public partial class ContactInfo
    {
        /// <summary>
        /// Each kind of contact data has its own field. Kinds that can repeat are held as
        /// collections or lists.
        /// </summary>
        private PhoneCollection _phones;
        private EmailCollection _emails;
        private IMCollection _ims;
        private AddressCollection _postalAddress;
        private OrganizationCollection _organizations;
        private ContactName _contactName;
        private List<NickName> _nickNames;
        private List<Note> _notes;
        private Photo _photo;
        private List<Website> _websites;
    }
}
