/*
 * Represents one contact as a person record with typed collections of its details: phones, emails,
 * IMs, addresses, organizations, nicknames, notes and websites. It also holds the name, the photo,
 * the ids of groups it belongs to, temporary groups and account names. The constructor gives every
 * field an empty object, so no getter returns null on a new instance. Most collections have only a
 * getter, so callers change them in place rather than replacing them. ContactsDB.AddContact reads
 * the name and the detail collections to write data rows, and after commit it stores the new id in
 * People.ID.
 */
using System;
using System.Collections.Generic;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 联系人信息
    /// </summary>
    [Serializable]
    public partial class ContactInfo
    {
        /// <summary>
        /// Readable only through ActionState. The constructor does not set it, so a new contact
        /// starts with the enum's zero value.
        /// </summary>
        private ActionState _state;
        private PeopleInfo _people;
        /// <summary>
        /// Holds plain group ids, not GroupInfo objects. Only a getter is public, so membership
        /// changes by editing this list.
        /// </summary>
        private List<int> _groupIds;
        List<GroupInfo> _tempGroups;
        List<string> _accounts;

        /// <summary>
        /// 获取人实例
        /// </summary>
        public PeopleInfo People
        {
            // Replacing People also replaces the record whose ID DeleteContacts uses to find the
            // rows to remove.
            get { return _people; }
            set { _people = value; }
        }

        /// <summary>
        /// 获取组Id列表
        /// </summary>
        public List<int> GroupIds
        {
            get { return _groupIds; }
        }

        /// <summary>
        /// 电话信息集合
        /// </summary>
        public PhoneCollection Phones
        {
            get { return _phones; }
        }

        /// <summary>
        /// 邮箱信息集合
        /// </summary>
        public EmailCollection Emails
        {
            get { return _emails; }
        }

        /// <summary>
        /// 即时通讯信息集合
        /// </summary>
        public IMCollection IMs
        {
            get { return _ims; }
        }

        /// <summary>
        /// 地址信息集合
        /// </summary>
        public AddressCollection PostalAddresses
        {
            get { return _postalAddress; }
        }

        /// <summary>
        /// 公司信息集合
        /// </summary>
        public OrganizationCollection Organizations
        {
            get { return _organizations; }
        }

        /// <summary>
        /// 获取数据状态
        /// </summary>
        public ActionState ActionState
        {
            get { return _state; }
        }

        /// <summary>
        /// 姓名信息实例
        /// </summary>
        public ContactName ContactName
        {
            // AddContact writes this single name object as one data row, unless its GetData
            // returns no values.
            get { return _contactName; }
            set { _contactName = value; }
        }

        /// <summary>
        /// 昵称信息集合
        /// </summary>
        public List<NickName> NickNames
        {
            get { return _nickNames; }
        }

        /// <summary>
        /// 便签信息集合
        /// </summary>
        public List<Note> Notes
        {
            get { return _notes; }
        }

        /// <summary>
        /// 联系人照片实例
        /// </summary>
        public Photo Photo
        {
            // Photo is not in the set of items AddContact writes, so a photo set here is not
            // stored by that method.
            get { return _photo; }
            set { _photo = value; }
        }

        /// <summary>
        /// 网站信息集合
        /// </summary>
        public List<Website> Websites
        {
            get { return _websites; }
        }

        /// <summary>
        /// 获取临时分组集合
        /// </summary>
        public List<GroupInfo> TempGroups
        {
            get { return _tempGroups; }
        }

        /// <summary>
        /// 获取账户集合
        /// </summary>
        public List<string> Accounts
        {
            get { return _accounts; }
        }

        /// <summary>
        /// 初始化ContactInfo实例
        /// </summary>
        public ContactInfo()
        {
            _people = new PeopleInfo();
            _groupIds = new List<int>();
            _phones = new PhoneCollection();
            _emails = new EmailCollection();
            _ims = new IMCollection();
            _postalAddress = new AddressCollection();
            _organizations = new OrganizationCollection();
            // An empty ContactName rather than null. AddData skips it when GetData yields an empty
            // array.
            _contactName = new ContactName();
            _nickNames = new List<NickName>();
            _notes = new List<Note>();
            _photo = new Photo();
            _websites = new List<Website>();
            _tempGroups = new List<GroupInfo>();
            // Accounts holds account names as strings, not ContactAccount objects.
            _accounts = new List<string>();
        }

    }
}
