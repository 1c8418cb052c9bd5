using System.Data;

namespace PriviZo.Plugin
{
    public partial class IM
    {
        private ImType _type;
        private string _imAddress;
        private ImType _newType;
        private string _newImAddress;

        // Im: data1 帐号, data3 标签, data5 协议(-1自定义, 0 AIM ... 7 Jabber，比ImType小1)
        protected override void Read(IDataRecord row)
        {
            int protocol = Number(row, 5);
            _imAddress = Text(row, 1);
            // An empty or non-numeric data5 reads as 0 and maps to (ImType)1, not Custom. Values
            // outside -1..7 fall back to Custom.
            _type = protocol >= -1 && protocol <= 7 ? (ImType)(protocol + 1) : ImType.Custom;
            _label = Text(row, 3);
        }
    }
}
