using System.Data;

namespace PriviZo.Plugin
{
    public partial class Note
    {
        private string _data;
        private string _newData;

        // Note: data1 备注
        protected override void Read(IDataRecord row)
        {
            _data = Text(row, 1);
        }

        internal override object[] GetData()
        {
            // Only data1 is written, and it takes the new note text.
            return new object[] { _newData };
        }
    }
}
