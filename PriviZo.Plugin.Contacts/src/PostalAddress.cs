/*
 * Stores one postal address in two layers: the original type, display text, street, city, state,
 * zip code and label, all read-only here, and a matching set of New values holding edits. Writing
 * NewType or any New string sets IsChanged, so the flag records that some edit happened without
 * saying which parts. DisplayAddress is kept separately from the component fields; this class does
 * not build it from Street, City, State and ZipCode, so editing NewStreet leaves NewDisplayAddress
 * as it was.
 */
using System;
namespace PriviZo.Plugin
{
    /// <summary>
    /// 邮寄地址
    /// 对于国际邮编可以将省、city、市、区的信息，放到Street中
    /// </summary>
    [Serializable]
    public partial class PostalAddress : MethodBase
    {
        public PostalAddress()
        {
            Kind = MethodKind.PostalAddress;
            // Type starts as Home but NewType starts as Other, so a fresh entry already has
            // differing current and pending types while IsChanged is false.
            _type = AddressType.Home;
            // Every string, original and pending, starts empty rather than null, so getters can be
            // concatenated or compared without null checks.
            _displayAddress = string.Empty;
            _street = string.Empty;
            _city = string.Empty;
            _state = string.Empty;
            _label = string.Empty;
            _zipCode = string.Empty;
            _newLabel = string.Empty;
            _isChanged = false;
            _newType = AddressType.Other;
            _newDisplayAddress = string.Empty;
            _newStreet = string.Empty;
            _newCity = string.Empty;
            _newState = string.Empty;
            _newZipCode = string.Empty;
        }
        /// <summary>
        /// 邮寄地址类型
        /// </summary>
        public AddressType Type
        {
            get { return _type; }
        }
        /// <summary>
        /// 显示地址
        /// </summary>
        public string DisplayAddress
        {
            get { return _displayAddress; }
        }
        /// <summary>
        /// 街道，对于国际的邮寄地址可以将省、city、市、区的信息，放到这里
        /// </summary>
        public string Street
        {
            get { return _street; }
        }
        /// <summary>
        /// 城市
        /// </summary>
        public string City
        {
            get { return _city; }
        }
        /// <summary>
        /// 省
        /// </summary>
        public string State
        {
            get { return _state; }
        }
        /// <summary>
        /// 标签
        /// </summary>
        public string Label
        {
            get { return _label; }
        }
        /// <summary>
        /// 邮编
        /// </summary>
        public string ZipCode
        {
            get { return _zipCode; }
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
        /// 新的邮寄地址类型
        /// </summary>
        public AddressType NewType
        {
            get { return _newType; }
            // Like the string setters, this marks the entry changed even when the value equals the
            // current Type.
            set { _newType = value; _isChanged = true; }
        }

        /// <summary>
        /// 新的显示地址
        /// </summary>
        public string NewDisplayAddress
        {
            get { return _newDisplayAddress; }
            // Setting only NewDisplayAddress leaves the pending component fields empty, so a
            // reader cannot tell whether an empty NewCity was cleared or never touched.
            set { _newDisplayAddress = value; _isChanged = true; }
        }
        /// <summary>
        /// 新的街道
        /// </summary>
        public string NewStreet
        {
            get { return _newStreet; }
            set { _newStreet = value; _isChanged = true; }
        }
        /// <summary>
        /// 新的城市
        /// </summary>
        public string NewCity
        {
            get { return _newCity; }
            set { _newCity = value; _isChanged = true; }
        }
        /// <summary>
        /// 新的省
        /// </summary>
        public string NewState
        {
            get { return _newState; }
            set { _newState = value; _isChanged = true; }
        }
        /// <summary>
        /// 新的邮编
        /// </summary>
        public string NewZipCode
        {
            get { return _newZipCode; }
            set { _newZipCode = value; _isChanged = true; }
        }

    }
}
