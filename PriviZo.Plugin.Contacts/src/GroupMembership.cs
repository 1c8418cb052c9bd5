/*
 * Records one group membership as a pair of person and group IDs, tagged
 * MethodKind.GroupMembership; both IDs and the entry's own id start at 0 until a caller assigns
 * them.
 */
using System;
namespace PriviZo.Plugin
{
    /// <summary>
    /// 群组成员信息
    /// </summary>
    [Serializable]
    public partial class GroupMembership : MethodBase
    {
        public GroupMembership()
        {
            Kind = MethodKind.GroupMembership;
            _id = 0;
            _personId = 0;
            _groupId = 0;
        }
        /// <summary>
        /// 联系人ID
        /// </summary>
        public int PersonID
        {
            get { return _personId; }
            set { _personId = value; }
        }
        /// <summary>
        /// 组ID
        /// </summary>
        public int GroupID
        {
            get { return _groupId; }
            set { _groupId = value; }
        }
    }
}
