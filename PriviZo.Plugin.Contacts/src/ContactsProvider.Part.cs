using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using PkgInstaller.Android;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace PriviZo.Plugin
{
    public partial class ContactsProvider
    {
        private Device _device;
        private ContactsDB _db;

        /// <summary>
        /// These per-kind lists hold every data row read by LoadBasicInfo, including rows of
        /// deleted raw contacts. Each load clears and refills the same list instances.
        /// </summary>
        private List<ContactName> _contactNames = new List<ContactName>();
        private List<PhoneInfo> _phoneLst = new List<PhoneInfo>();
        private List<Email> _emails = new List<Email>();
        private List<IM> _ims = new List<IM>();
        private List<PostalAddress> _postalAddresses = new List<PostalAddress>();
        private OrganizationCollection _organizations = new OrganizationCollection();
        private List<NickName> _nickNames = new List<NickName>();
        private List<Note> _notes = new List<Note>();
        private List<Website> _websites = new List<Website>();
        private List<Photo> _photoLst = new List<Photo>();
        private List<GroupMembership> _membershipLst = new List<GroupMembership>();

        public ContactsProvider(Device device)
        {
            _device = device;
            _db = new ContactsDB(this);
            backWorker = new BackgroundWorker();
            backWorker.DoWork += new DoWorkEventHandler(backWorker_DoWork);
            backWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backWorker_RunWorkerCompleted);
            deleteWorker = new BackgroundWorker();
            deleteWorker.DoWork += new DoWorkEventHandler(deleteWorker_DoWork);
            deleteWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(deleteWorker_RunWorkerCompleted);
            importWorker_OutLook = new BackgroundWorker();
            importWorker_OutLook.DoWork += new DoWorkEventHandler(importWorker_OutLook_DoWork);
            exportWorker_vCard = new BackgroundWorker();
            exportWorker_vCard.DoWork += new DoWorkEventHandler(exportWorker_vCard_DoWork);
        }

        /// <summary>
        /// 联系人所在的手机
        /// </summary>
        public Device Device
        {
            get { return _device; }
        }

        /// <summary>
        /// 后台从手机载入联系人，完成后触发LoadBasicInfoCompleted(参数为RunWorkerCompletedEventArgs)
        /// </summary>
        public void LoadBasicInfoAsync()
        {
            // BackgroundWorker throws InvalidOperationException if this is called while a load is
            // still running.
            backWorker.RunWorkerAsync();
        }

        /// <summary>
        /// 后台从手机删除联系人，完成后触发DeleteCompleted
        /// </summary>
        public void DeleteContactsAsync(List<ContactInfo> contacts)
        {
            // A copy is taken so that changes the caller makes to its list after this call do not
            // alter what the worker deletes.
            contactsToDelete = new List<ContactInfo>(contacts);
            deleteWorker.RunWorkerAsync();
        }

        /// <summary>
        /// 后台把Outlook的联系人导入手机
        /// </summary>
        public void ImportFromOutLookAsync(Form owner)
        {
            importOwner_OutLook = owner;
            importWorker_OutLook.RunWorkerAsync();
        }

        /// <summary>
        /// 后台把联系人导出为vCard文件
        /// </summary>
        public void ExportToVCardAsync(Form owner, List<ContactInfo> contacts, string path)
        {
            // The worker reads these fields, so they are set first. The list is stored, not
            // copied, so keep it unchanged until the export ends.
            exportOwner_vCard = owner;
            exportContacts_vCard = contacts;
            exportPath_vCard = path;
            exportWorker_vCard.RunWorkerAsync();
        }

        private void backWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (LoadBasicInfoCompleted != null)
            {
                // The worker's own event arguments are passed on, so an exception thrown by
                // LoadBasicInfo reaches subscribers in e.Error instead of being thrown.
                LoadBasicInfoCompleted(this, e);
            }
        }

        private void deleteWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (DeleteCompleted != null)
            {
                DeleteCompleted(this, e);
            }
        }

        /// <summary>
        /// 复制手机的库，读出联系人、组、帐户和各数据项，再按原始联系人把数据项归到各联系人
        /// </summary>
        private void LoadBasicInfo()
        {
            // This is cleared first and set again only at the end, so BasicInfoLoaded stays false
            // while the lists are rebuilt and after a load that throws.
            _basicInfoLoaded = false;
            _db.DownloadDB();
            _is20 = true;
            _peopleLst.Clear();
            _peopleLst.AddRange(_db.GetPeople());
            _rawContactsLst.Clear();
            _rawContactsLst.AddRange(_db.GetRawContacts());
            _groupLst.Clear();
            foreach (GroupInfo group in _db.GetGroups())
            {
                _groupLst.Add(group);
            }
            _accountLst.Clear();
            _accountLst.AddRange(_db.GetAccounts());
            _contactNames.Clear(); _phoneLst.Clear(); _emails.Clear(); _ims.Clear(); _postalAddresses.Clear(); _organizations.Clear();
            _nickNames.Clear(); _notes.Clear(); _websites.Clear(); _photoLst.Clear(); _membershipLst.Clear();

            // The contacts are built in a local list and published at the end, so Contacts keeps
            // the previous result until this load completes.
            List<ContactInfo> contacts = new List<ContactInfo>();
            Dictionary<int, ContactInfo> byPeople = new Dictionary<int, ContactInfo>();
            Dictionary<int, ContactInfo> byRaw = new Dictionary<int, ContactInfo>();
            foreach (PeopleInfo people in _peopleLst)
            {
                ContactInfo contact = new ContactInfo();
                contact.People = people;
                contacts.Add(contact);
                byPeople[people.ID] = contact;
            }
            foreach (RawContact raw in _rawContactsLst)
            {
                ContactInfo contact;
                // A raw contact whose ContactID matches no people row gets no byRaw entry, so its
                // data falls into the throwaway contact below.
                if (byPeople.TryGetValue(raw.ContactID, out contact))
                {
                    byRaw[raw.ID] = contact;
                    if (raw.AccountName != null && !contact.Accounts.Contains(raw.AccountName))
                    {
                        contact.Accounts.Add(raw.AccountName);
                    }
                }
            }
            foreach (MethodBase item in _db.GetData())
            {
                ContactInfo contact;
                if (!byRaw.TryGetValue(item.RawContactID, out contact))
                {
                    // 已删除的原始联系人的数据：只留在原始数据列表里
                    contact = new ContactInfo();
                }
                // Each item's runtime type must match its Kind or the cast throws. Name and Photo
                // keep only the last row per contact, while the other kinds accumulate. Kinds not
                // listed are dropped from every list.
                switch (item.Kind)
                {
                    case MethodKind.Name: _contactNames.Add((ContactName)item); contact.ContactName = (ContactName)item; break;
                    case MethodKind.Phone: _phoneLst.Add((PhoneInfo)item); contact.Phones.Add((PhoneInfo)item); break;
                    case MethodKind.Email: _emails.Add((Email)item); contact.Emails.Add((Email)item); break;
                    case MethodKind.IM: _ims.Add((IM)item); contact.IMs.Add((IM)item); break;
                    case MethodKind.PostalAddress: _postalAddresses.Add((PostalAddress)item); contact.PostalAddresses.Add((PostalAddress)item); break;
                    case MethodKind.Organization: _organizations.Add((OrganizationInfo)item); contact.Organizations.Add((OrganizationInfo)item); break;
                    case MethodKind.NickName: _nickNames.Add((NickName)item); contact.NickNames.Add((NickName)item); break;
                    case MethodKind.Note: _notes.Add((Note)item); contact.Notes.Add((Note)item); break;
                    case MethodKind.Website: _websites.Add((Website)item); contact.Websites.Add((Website)item); break;
                    case MethodKind.Photo: _photoLst.Add((Photo)item); contact.Photo = (Photo)item; break;
                    case MethodKind.GroupMembership: _membershipLst.Add((GroupMembership)item); contact.GroupIds.Add(((GroupMembership)item).GroupID); break;
                }
            }
            _contacts = contacts;
            _basicInfoLoaded = true;
        }

        /// <summary>
        /// 从手机的库中删除联系人，并从列表中移除
        /// </summary>
        private void DeleteContacts(List<ContactInfo> contacts)
        {
            // The delete is applied to a freshly downloaded copy and then uploaded. If either step
            // throws, the local lists below are left untouched.
            _db.DownloadDB();
            _db.DeleteContacts(contacts);
            _db.UploadDB();
            // Only _contacts, _peopleLst and _rawContactsLst are trimmed here. The per-kind data
            // lists keep the removed rows until the next load.
            foreach (ContactInfo contact in contacts)
            {
                _contacts.Remove(contact);
                _peopleLst.Remove(contact.People);
                _rawContactsLst.RemoveAll(delegate(RawContact raw) { return raw.ContactID == contact.People.ID; });
            }
        }

        /// <summary>
        /// 以UTF-8写vCard 3.0文件
        /// </summary>
        private void DoExportToVCard(string path, DoWorkEventArgs e)
        {
            // The whole file is built in memory and written once, so nothing is written if any
            // contact throws.
            StringBuilder card = new StringBuilder();
            foreach (ContactInfo contact in exportContacts_vCard)
            {
                ContactName name = contact.ContactName;
                // Example: an empty DisplayName with GivenName "Ann" and FamilyName "" gives
                // "Ann", because the trailing space is trimmed.
                string fullName = name.DisplayName != string.Empty ? name.DisplayName : (name.GivenName + " " + name.FamilyName).Trim();
                // vCard lines end with CRLF. Every contact gets a card, even when all its
                // properties are empty.
                card.Append("BEGIN:VCARD\r\nVERSION:3.0\r\n");
                // N has five components: family;given;additional;prefix;suffix. "Lee" and "Ann"
                // give "Lee;Ann;;;".
                AppendLine(card, "N", Escape(name.FamilyName) + ";" + Escape(name.GivenName) + ";;;");
                AppendLine(card, "FN", Escape(fullName));
                foreach (NickName nickName in contact.NickNames)
                {
                    AppendLine(card, "NICKNAME", Escape(nickName.Data));
                }
                foreach (PhoneInfo phone in contact.Phones)
                {
                    AppendLine(card, "TEL;TYPE=" + GetTelType(phone.Type), Escape(phone.Number));
                }
                foreach (Email email in contact.Emails)
                {
                    string type = email.Type == EmailType.Home ? ",HOME" : email.Type == EmailType.Work ? ",WORK" : string.Empty;
                    AppendLine(card, "EMAIL;TYPE=INTERNET" + type, Escape(email.EmailAddress));
                }
                foreach (PostalAddress address in contact.PostalAddresses)
                {
                    // 只有显示地址时把它放在街道里
                    string street = address.Street != string.Empty ? address.Street : address.DisplayAddress;
                    string type = address.Type == AddressType.Home ? ";TYPE=HOME" : address.Type == AddressType.Work ? ";TYPE=WORK" : string.Empty;
                    // ADR has seven components: PO box;extended;street;city;region;postal
                    // code;country. Example: ";;1 Main St;Springfield;IL;62701;".
                    AppendLine(card, "ADR" + type, ";;" + Escape(street) + ";" + Escape(address.City) + ";" + Escape(address.State) + ";"
                        + Escape(address.ZipCode) + ";");
                }
                foreach (OrganizationInfo organization in contact.Organizations)
                {
                    AppendLine(card, "ORG", Escape(organization.Company));
                    AppendLine(card, "TITLE", Escape(organization.Position));
                }
                foreach (Note note in contact.Notes)
                {
                    AppendLine(card, "NOTE", Escape(note.Data));
                }
                foreach (Website website in contact.Websites)
                {
                    AppendLine(card, "URL", Escape(website.Data));
                }
                card.Append("END:VCARD\r\n");
            }
            // UTF8Encoding(false) writes no byte order mark, and an existing file at path is
            // overwritten.
            File.WriteAllText(path, card.ToString(), new UTF8Encoding(false));
            e.Result = exportContacts_vCard.Count;
        }

        private static void AppendLine(StringBuilder card, string name, string value)
        {
            // Values that are empty or consist only of semicolons are skipped. For example, N for
            // a nameless contact gives ";;;;" and is dropped.
            if (value.Trim(';') != string.Empty)
            {
                card.Append(name).Append(':').Append(value).Append("\r\n");
            }
        }

        // vCard 3.0(RFC 2426)的文本转义
        private static string Escape(string value)
        {
            // Backslash must be replaced first, or the backslashes added for ';' and ',' would be
            // doubled. CRLF is replaced before LF so it becomes a single \n.
            return value.Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,").Replace("\r\n", "\\n").Replace("\n", "\\n");
        }

        private static string GetTelType(PhoneType type)
        {
            switch (type)
            {
                case PhoneType.HomeTel: return "HOME,VOICE";
                case PhoneType.MobileTel: return "CELL";
                case PhoneType.WorkTel: return "WORK,VOICE";
                case PhoneType.WorkFax: return "WORK,FAX";
                case PhoneType.HomeFax: return "HOME,FAX";
                case PhoneType.Pager: return "PAGER";
                case PhoneType.CarTel: return "CAR";
                default: return "VOICE";
            }
        }

        /// <summary>
        /// 读出Outlook联系人文件夹中的联系人，逐个加入手机的库
        /// </summary>
        private void ImportFromOutLook(DoWorkEventArgs e)
        {
            Outlook.Application outlook = new Outlook.Application();
            Outlook.MAPIFolder folder = outlook.GetNamespace("MAPI").GetDefaultFolder(Outlook.OlDefaultFolders.olFolderContacts);
            importCount_OutLook = 0;
            // Contacts are added to the downloaded copy and uploaded once after the loop, so an
            // exception part-way through uploads none of them.
            _db.DownloadDB();
            foreach (object item in folder.Items)
            {
                // 文件夹里还有通讯组列表等，只取联系人
                Outlook.ContactItem outlookContact = item as Outlook.ContactItem;
                if (outlookContact == null)
                {
                    continue;
                }
                ContactInfo contact = new ContactInfo();
                contact.ContactName.DisplayName = outlookContact.FullName;
                contact.ContactName.GivenName = outlookContact.FirstName;
                contact.ContactName.FamilyName = outlookContact.LastName;
                AddPhone(contact, outlookContact.MobileTelephoneNumber, PhoneType.MobileTel);
                AddPhone(contact, outlookContact.HomeTelephoneNumber, PhoneType.HomeTel);
                AddPhone(contact, outlookContact.BusinessTelephoneNumber, PhoneType.WorkTel);
                if (!string.IsNullOrEmpty(outlookContact.Email1Address))
                {
                    Email email = new Email();
                    email.NewEmailAddress = outlookContact.Email1Address;
                    contact.Emails.Add(email);
                }
                // The indices used below depend on this order. string.Concat treats null as empty,
                // so an address is added only when some part has text.
                string[] parts = { outlookContact.HomeAddressStreet, outlookContact.HomeAddressCity, outlookContact.HomeAddressState, outlookContact.HomeAddressPostalCode };
                if (string.Concat(parts) != string.Empty)
                {
                    PostalAddress address = new PostalAddress();
                    address.NewType = AddressType.Home;
                    // Only the non-empty parts are joined. Street "1 Main St", city "Springfield",
                    // an empty state and code "62701" give "1 Main St, Springfield, 62701".
                    address.NewDisplayAddress = string.Join(", ", Array.FindAll(parts, delegate(string part) { return !string.IsNullOrEmpty(part); }));
                    address.NewStreet = parts[0];
                    address.NewCity = parts[1];
                    address.NewState = parts[2];
                    address.NewZipCode = parts[3];
                    contact.PostalAddresses.Add(address);
                }
                // The organization is added when either the company or the job title has text; the
                // other may be null or empty.
                if (!string.IsNullOrEmpty(outlookContact.CompanyName + outlookContact.JobTitle))
                {
                    OrganizationInfo organization = new OrganizationInfo();
                    organization.NewType = OrganizationType.Work;
                    organization.NewCompany = outlookContact.CompanyName;
                    organization.NewPosition = outlookContact.JobTitle;
                    contact.Organizations.Add(organization);
                }
                // Each contact goes to whatever CurrentAccount holds when the import runs.
                _db.AddContact(contact, _currentAccount);
                importCount_OutLook++;
            }
            _db.UploadDB();
            e.Result = importCount_OutLook;
        }

        private static void AddPhone(ContactInfo contact, string number, PhoneType type)
        {
            if (!string.IsNullOrEmpty(number))
            {
                PhoneInfo phone = new PhoneInfo();
                phone.NewNumber = number;
                phone.NewType = type;
                contact.Phones.Add(phone);
            }
        }
    }
}
