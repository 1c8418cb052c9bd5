/*
 * Holds one instant-messaging entry: the original type, address and label are read-only here,
 * while NewType, NewImAddress and NewLabel hold pending edits, and writing any of them sets
 * IsChanged.
 */
using System;
namespace PriviZo.Plugin
{
    /// <summary>
    /// IM信息
    /// </summary>
    [Serializable]
    public partial class IM : MethodBase
    {
        public IM()
        {
            Kind = MethodKind.IM;
            _type = ImType.Custom;
            _imAddress = string.Empty;
            _label = string.Empty;
            _newLabel = string.Empty;
            _isChanged = false;
            // NewType starts as AIM while Type starts as Custom, so an entry whose NewType was
            // never written still reports AIM as its pending type.
            _newType = ImType.AIM;
            _newImAddress = string.Empty;
        }
        /// <summary>
        /// IM信息的类型
        /// </summary>
        public ImType Type
        {
            get { return _type; }
        }
        /// <summary>
        /// IM帐号地址
        /// </summary>
        public string ImAddress
        {
            get { return _imAddress; }
        }
        /// <summary>
        /// 标签
        /// </summary>
        public string Label
        {
            get { return _label; }
        }

        /// <summary>
        /// 新的标签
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
        /// 新的IM信息类型
        /// </summary>
        public ImType NewType
        {
            get { return _newType; }
            // Assigning the same value it already holds still marks the entry changed.
            set { _newType = value; _isChanged = true; }
        }
        /// <summary>
        /// 新的IM帐号地址
        /// </summary>
        public string NewImAddress
        {
            get { return _newImAddress; }
            set { _newImAddress = value; _isChanged = true; }
        }
    }
}
