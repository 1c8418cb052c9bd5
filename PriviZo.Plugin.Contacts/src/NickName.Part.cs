using System.Data;

namespace PriviZo.Plugin
{
    public partial class NickName
    {
        private string _data;

        // Nickname: data1 昵称
        protected override void Read(IDataRecord row)
        {
            // A missing nickname is read as an empty string, not null.
            _data = Text(row, 1);
        }
    }
}
