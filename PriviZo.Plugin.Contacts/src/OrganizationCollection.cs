using System;
using System.Collections;
using System.Collections.Generic;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 组织信息集合
    /// </summary>
    [Serializable]
    public partial class OrganizationCollection : IEnumerable
    {
        /// <summary>
        /// 索引器
        /// </summary>
        /// <param name="index"></param>
        /// <returns>一个组织信息</returns>
        public OrganizationInfo this[int index]
        {
            get { return _organizations[index]; }
        }
        /// <summary>
        /// 当前集合的总数
        /// </summary>
        public int Count
        {
            get { return _organizations.Count; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public OrganizationCollection()
        {
            // Items keep insertion order. The indexer throws ArgumentOutOfRangeException for an
            // index outside 0 to Count-1.
            _organizations = new List<OrganizationInfo>();
        }
        /// <summary>
        /// 添加一个组织信息到当前集合
        /// </summary>
        /// <param name="org">组织信息</param>
        public void Add(OrganizationInfo org)
        {
            // Duplicates and null are stored as given.
            _organizations.Add(org);
        }
        /// <summary>
        /// 移除一个组织信息到当前集合
        /// </summary>
        /// <param name="org">组织信息</param>
        public void Remove(OrganizationInfo org)
        {
            // Removes only the first matching entry and does nothing if the entry is absent.
            _organizations.Remove(org);
        }
        /// <summary>
        /// 清除所有的组织信息
        /// </summary>
        public void Clear()
        {
            // Empties the list but keeps the same list instance, so Count becomes 0.
            _organizations.Clear();
        }
    }
}
