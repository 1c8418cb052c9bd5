namespace PriviZo.Plugin
{
    /// <summary>
    /// 原始联系人(raw_contacts表的一行)：一个帐户下的一份联系人数据
    /// </summary>
    public class RawContact
    {
        /// <summary>
        /// Plain holder for one row; the setters check nothing.
        /// </summary>
        private int _id;
        private int _contactId;
        private string _accountName;

        /// <summary>
        /// raw_contacts表的_id
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 汇合到的联系人(contacts表)的_id
        /// </summary>
        public int ContactID
        {
            get { return _contactId; }
            set { _contactId = value; }
        }

        /// <summary>
        /// 帐户名，手机本地的联系人为null
        /// </summary>
        public string AccountName
        {
            // Code that groups by account must treat null as the phone's own contacts.
            get { return _accountName; }
            set { _accountName = value; }
        }
    }
}
