using System.Data;

namespace PriviZo.Plugin
{
    public partial class PhoneInfo
    {
        private PhoneType _type;
        private string _number;
        private string _numberKey;
        private PhoneType _newType;
        private string _newNumber;

        // Phone: data1 号码, data2 类型(与PhoneType同值), data3 标签
        protected override void Read(IDataRecord row)
        {
            _number = Text(row, 1);
            // The cast keeps unknown type numbers as they are. An empty data2 becomes 0.
            _type = (PhoneType)Number(row, 2);
            _label = Text(row, 3);
        }

        internal override object[] GetData()
        {
            // Index i goes to data(i+1): number, type as int, then label.
            return new object[] { _newNumber, (int)_newType, _newLabel };
        }
    }
}
