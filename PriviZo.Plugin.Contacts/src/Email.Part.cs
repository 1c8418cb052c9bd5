using System.Data;

namespace PriviZo.Plugin
{
    public partial class Email
    {
        private EmailType _type;
        private string _emailAddress;
        private EmailType _newType;
        private string _newEmailAddress;

        // Email: data1 地址, data2 类型(与EmailType同值), data3 标签
        protected override void Read(IDataRecord row)
        {
            _emailAddress = Text(row, 1);
            // The cast does not check the number: unknown values are kept, and an empty data2
            // becomes 0.
            _type = (EmailType)Number(row, 2);
            _label = Text(row, 3);
        }

        internal override object[] GetData()
        {
            // Index i goes to data(i+1), the same columns Read takes: address, the type as its
            // int, then the label.
            return new object[] { _newEmailAddress, (int)_newType, _newLabel };
        }
    }
}
