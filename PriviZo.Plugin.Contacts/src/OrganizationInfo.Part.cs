using System.Data;

namespace PriviZo.Plugin
{
    public partial class OrganizationInfo
    {
        private string _company;
        private string _position;
        private OrganizationType _type;
        private OrganizationType _newType;
        private string _newCompany;
        private string _newPosition;

        // Organization: data1 公司, data2 类型(与OrganizationType同值), data3 标签, data4 职位
        protected override void Read(IDataRecord row)
        {
            _company = Text(row, 1);
            // Unknown numbers are kept as they are. An empty data2 becomes 0.
            _type = (OrganizationType)Number(row, 2);
            _label = Text(row, 3);
            _position = Text(row, 4);
        }

        internal override object[] GetData()
        {
            // Index i goes to data(i+1): company, type as int, label, then position at data4.
            return new object[] { _newCompany, (int)_newType, _newLabel, _newPosition };
        }
    }
}
