using System.Data;

namespace PriviZo.Plugin
{
    public partial class GroupMembership
    {
        private int _groupId;

        // GroupMembership: data1 groups表的_id
        protected override void Read(IDataRecord row)
        {
            // This should equal a GroupInfo.ID. An empty or non-numeric data1 gives 0.
            _groupId = Number(row, 1);
        }
    }
}
