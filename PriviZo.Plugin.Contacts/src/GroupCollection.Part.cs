using System.Collections;
using System.Collections.Generic;

namespace PriviZo.Plugin
{
    public partial class GroupCollection
    {
        /// <summary>
        /// 添加一个组到当前集合
        /// </summary>
        public void Add(GroupInfo group)
        {
            // No check is made for null or for a group already in the list.
            _groupLst.Add(group);
        }

        public IEnumerator<GroupInfo> GetEnumerator()
        {
            return _groupLst.GetEnumerator();
        }

        /// <summary>
        /// Both enumerators walk the same list in insertion order.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return _groupLst.GetEnumerator();
        }
    }
}
