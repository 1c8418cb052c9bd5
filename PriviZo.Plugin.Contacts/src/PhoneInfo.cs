/*
 * Models one phone number with its original type, number and label, which are read-only here, and
 * pending NewType, NewNumber and NewLabel edits that set IsChanged when assigned.
 */
using System;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 电话号码
    /// </summary>
    [Serializable]
    public partial class PhoneInfo : MethodBase
    {
        public PhoneInfo()
        {
            Kind = MethodKind.Phone;
            // Type defaults to MobileTel but NewType defaults to OtherTel, so the two differ on a
            // fresh entry even though IsChanged is false.
            _type = PhoneType.MobileTel;
            _number = string.Empty;
            _numberKey = string.Empty;
            _label = string.Empty;
            _newLabel = string.Empty;
            _isChanged = false;
            _newType = PhoneType.OtherTel;
            _newNumber = string.Empty;
        }
        /// <summary>
        /// 电话号码的类型
        /// </summary>
        public PhoneType Type
        {
            get { return _type; }

        }
        /// <summary>
        /// 电话号码
        /// </summary>
        public string Number
        {
            get { return _number; }
        }

        /// <summary>
        /// 电话号码的编码
        /// </summary>
        public string NumberKey
        {
            get { return _numberKey; }
            // NumberKey is settable, but unlike the New properties, writing it does not mark the
            // entry changed.
            set { _numberKey = value; }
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
        /// 新的电话类型
        /// </summary>
        public PhoneType NewType
        {
            get { return _newType; }
            set { _newType = value; _isChanged = true; }
        }
        /// <summary>
        /// 新的电话号码
        /// </summary>
        public string NewNumber
        {
            get { return _newNumber; }
            // Assigning an empty string still sets IsChanged, so an edit that clears the number is
            // told apart from no edit only through this flag.
            set { _newNumber = value; _isChanged = true; }
        }
    }

}
