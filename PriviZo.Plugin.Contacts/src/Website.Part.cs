using System.Data;

namespace PriviZo.Plugin
{
    public partial class Website
    {
        private string _data;

        // Website: data1 网址
        protected override void Read(IDataRecord row)
        {
            // Replaces any earlier address each time a row is read.
            _data = Text(row, 1);
        }
    }
}
