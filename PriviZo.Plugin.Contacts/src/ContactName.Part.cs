using System.Data;

namespace PriviZo.Plugin
{
    public partial class ContactName
    {
        private string _displayName;
        private string _givenName;
        private string _familyName;

        // StructuredName: data1 显示名, data2 名, data3 姓
        protected override void Read(IDataRecord row)
        {
            _displayName = Text(row, 1);
            _givenName = Text(row, 2);
            _familyName = Text(row, 3);
        }

        internal override object[] GetData()
        {
            // Values come back in the order Read took them: display name, given name, family name.
            return new object[] { _displayName, _givenName, _familyName };
        }
    }
}
