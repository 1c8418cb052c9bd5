/*
 * Holds a contact's display, given and family names as freely settable strings, and tags itself
 * with MethodKind.Name so code handling MethodBase items can tell it apart from other entry kinds.
 */
using System;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 联系人姓名
    /// </summary>
    [Serializable]
    public partial class ContactName : MethodBase
    {
        public ContactName()
        {
            // All three names start empty rather than null, so callers can read and concatenate
            // them without null checks.
            Kind = MethodKind.Name;
            _displayName = string.Empty;
            _givenName = string.Empty;
            _familyName = string.Empty;
        }
        /// <summary>
        /// 显示名称
        /// </summary>
        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }
        /// <summary>
        /// 名
        /// </summary>
        public string GivenName
        {
            get { return _givenName; }
            set { _givenName = value; }
        }
        /// <summary>
        /// 姓
        /// </summary>
        public string FamilyName
        {
            get { return _familyName; }
            set { _familyName = value; }
        }
    }
}
