using System.Data;

namespace PriviZo.Plugin
{
    public partial class PostalAddress
    {
        private AddressType _type;
        private string _displayAddress;
        private string _street;
        private string _city;
        private string _state;
        private string _zipCode;
        private AddressType _newType;
        private string _newDisplayAddress;
        private string _newStreet;
        private string _newCity;
        private string _newState;
        private string _newZipCode;

        // StructuredPostal: data1 显示地址, data2 类型(与AddressType同值), data3 标签,
        // data4 街道, data7 城市, data8 省, data9 邮编
        protected override void Read(IDataRecord row)
        {
            _displayAddress = Text(row, 1);
            // Unknown numbers are kept by the cast, and an empty data2 becomes 0.
            _type = (AddressType)Number(row, 2);
            _label = Text(row, 3);
            _street = Text(row, 4);
            _city = Text(row, 7);
            _state = Text(row, 8);
            _zipCode = Text(row, 9);
        }

        internal override object[] GetData()
        {
            // The two nulls fill data5 and data6, which keeps city, state and zip on data7, data8
            // and data9 to match Read. Index i writes data(i+1).
            return new object[] { _newDisplayAddress, (int)_newType, _newLabel, _newStreet, null, null,
                _newCity, _newState, _newZipCode };
        }
    }
}
