/*
 * Describes one organisation entry for a contact: the original company, position, type and label,
 * all read-only here, plus NewCompany, NewPosition, NewType and NewLabel holding edits. Each New
 * property setter also sets IsChanged, so the flag shows that some edit was made, not which field
 * changed or whether it differs from the original.
 */
using System;
namespace PriviZo.Plugin
{
    /// <summary>
    /// 组织信息
    /// </summary>
    [Serializable]
    public partial class OrganizationInfo : MethodBase
    {
        public OrganizationInfo()
        {
            Kind = MethodKind.Organization;
            _company = string.Empty;
            _position = string.Empty;
            // Both Type and NewType start at OrganizationType.Other (2), and the strings start
            // empty, not null.
            _type = OrganizationType.Other;
            _label = string.Empty;
            _newLabel = string.Empty;
            _isChanged = false;
            _newType = OrganizationType.Other;
            _newCompany = string.Empty;
            _newPosition = string.Empty;
        }
        /// <summary>
        /// 公司名称
        /// </summary>
        public string Company
        {
            get { return _company; }
        }
        /// <summary>
        /// 职位
        /// </summary>
        public string Position
        {
            get { return _position; }
        }
        /// <summary>
        /// 组织信息类型
        /// </summary>
        public OrganizationType Type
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
        /// 新标签
        /// </summary>
        public string NewLabel
        {
            get { return _newLabel; }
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
        /// 新的组织信息类型
        /// </summary>
        public OrganizationType NewType
        {
            get { return _newType; }
            set { _newType = value; _isChanged = true; }
        }
        /// <summary>
        /// 新的公司名称
        /// </summary>
        public string NewCompany
        {
            get { return _newCompany; }
            // Setting only NewCompany leaves NewPosition at its empty default while IsChanged is
            // true, so a reader of the pending values cannot tell an untouched field from one
            // cleared to empty.
            set { _newCompany = value; _isChanged = true; }
        }
        /// <summary>
        /// 新的职位
        /// </summary>
        public string NewPosition
        {
            get { return _newPosition; }
            set { _newPosition = value; _isChanged = true; }
        }
    }
}
