using System;
using System.Collections;
using System.Collections.Generic;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 邮寄地址集合
    /// </summary>
    [Serializable]
    public partial class AddressCollection : IEnumerable
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public AddressCollection()
        {
            // Items keep insertion order. The indexer throws ArgumentOutOfRangeException for an
            // index outside 0 to Count-1.
            _addrs = new List<PostalAddress>();
            _addrs = new List<PostalAddress>();
        }
        /// <summary>
        /// 索引器
        /// </summary>
        /// <param name="index"></param>
        /// <returns>一个邮寄地址对象</returns>
        public PostalAddress this[int index]
        {
            get { return _addrs[index]; }
        }
        /// <summary>
        /// 当前集合的总数
        /// </summary>
        public int Count
        {
            get { return _addrs.Count; }
        }
        /// <summary>
        /// 添加一个邮寄地址到当前集合
        /// </summary>
        /// <param name="addr">邮寄地址</param>
        public void Add(PostalAddress addr)
        {
            // Duplicates and null are stored as given; this collection offers no Remove.
            _addrs.Add(addr);
        }
    }
}
