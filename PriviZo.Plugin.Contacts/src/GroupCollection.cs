/*
 * Wraps a list of GroupInfo as the collection type for contact groups. The constructor creates the
 * list empty, and Clear and Contains pass straight through to it. Contains compares with
 * GroupInfo's Equals.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 包含通讯录组信息的集合
    /// </summary>
    [Serializable]
    public partial class GroupCollection : IEnumerable<GroupInfo>
    {
        /// <summary>
        /// Never replaced after construction, so a held reference to the collection stays valid
        /// across Clear.
        /// </summary>
        private List<GroupInfo> _groupLst;

        /// <summary>
        /// 初始化GroupCollection实例
        /// </summary>
        public GroupCollection()
        {
            _groupLst = new List<GroupInfo>();
        }

        /// <summary>
        /// 清除集合
        /// </summary>
        public void Clear()
        {
            _groupLst.Clear();
        }

        /// <summary>
        /// 判断组是否包括在集合中
        /// </summary>
        /// <param name="group">指定的组实例</param>
        /// <returns></returns>
        public bool Contains(GroupInfo group)
        {
            return _groupLst.Contains(group);
        }
    }
}
