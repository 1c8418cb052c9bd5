using System;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 联系人(contacts表的一行)，汇合一个或多个原始联系人
    /// </summary>
    [Serializable]
    public class PeopleInfo
    {
        private int _id;
        /// <summary>
        /// Both flags start false. Unlike OrganizationInfo's New* members, these setters record no
        /// change flag.
        /// </summary>
        private bool _starred;
        private bool _sendToVoicemail;

        /// <summary>
        /// contacts表的_id；新建未存入手机的联系人为0
        /// </summary>
        public int ID
        {
            // A contact not yet saved to the phone keeps 0 until it is assigned.
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 是否收藏
        /// </summary>
        public bool Starred
        {
            get { return _starred; }
            set { _starred = value; }
        }

        /// <summary>
        /// 来电是否直接转入语音信箱(屏蔽)
        /// </summary>
        public bool SendToVoicemail
        {
            get { return _sendToVoicemail; }
            set { _sendToVoicemail = value; }
        }
    }
}
