/*
 * Models one email entry as two sets of values: the original type, label and address, which are
 * read-only here, and pending replacements in NewType, NewLabel and NewEmailAddress. Writing any
 * of the pending properties sets IsChanged, which is how callers can tell whether the entry has
 * edits to apply.
 */
using System;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 邮件
    /// </summary>
    [Serializable]
    public partial class Email : MethodBase
    {
        public Email()
        {
            // Both Type and NewType default to EmailType.Other and every string starts empty, so
            // an untouched entry reports IsChanged false.
            Kind = MethodKind.Email;
            _type = EmailType.Other;
            _label = string.Empty;
            _emailAddress = string.Empty;
            _newLabel = string.Empty;
            _isChanged = false;
            _newType = EmailType.Other;
            _newEmailAddress = string.Empty;
        }

        /// <summary>
        /// 邮件类型
        /// </summary>
        public EmailType Type
        {
            get { return _type; }
        }
        /// <summary>
        /// 标签
        /// </summary>
        public string Label
        {
            get { return _label; }
        }
        /// <summary>
        /// E-MAIL地址
        /// </summary>
        public string EmailAddress
        {
            get { return _emailAddress; }
        }

        /// <summary>
        /// 新标签
        /// </summary>
        public string NewLabel
        {
            get { return _newLabel; }
            // The flag is set on any assignment, even one that repeats the current value or writes
            // an empty string.
            set { _newLabel = value; _isChanged = true; }
        }
        /// <summary>
        /// 是否修改过
        /// </summary>
        public bool IsChanged
        {
            get { return _isChanged; }

        }
        /// <summary>
        /// 新的邮件类型
        /// </summary>
        public EmailType NewType
        {
            get { return _newType; }
            set { _newType = value; _isChanged = true; }
        }

        /// <summary>
        /// 新的E-MAIL地址
        /// </summary>
        public string NewEmailAddress
        {
            get { return _newEmailAddress; }
            set { _newEmailAddress = value; _isChanged = true; }
        }
    }
}
