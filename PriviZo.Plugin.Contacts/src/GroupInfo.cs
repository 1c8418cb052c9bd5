using System;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 通讯录组(groups表的一行)
    /// </summary>
    [Serializable]
    public class GroupInfo
    {
        private int _id;
        /// <summary>
        /// Title starts as an empty string, while AccountName starts as null; per its doc, null
        /// marks a local group.
        /// </summary>
        private string _title = string.Empty;
        private string _accountName;

        /// <summary>
        /// groups表的_id，即GroupMembership.GroupID
        /// </summary>
        public int ID
        {
            // Stays 0 until set.
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 组名
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        /// <summary>
        /// 组所属帐户名，手机本地的组为null
        /// </summary>
        public string AccountName
        {
            get { return _accountName; }
            set { _accountName = value; }
        }
    }
}
