using System;
using System.Collections;
using System.Collections.Generic;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 电话号码集合
    /// </summary>
    [Serializable]
    public partial class PhoneCollection : IEnumerable
    {
        /// <summary>
        /// 总数
        /// </summary>
        public int Count
        {
            get { return _phones.Count; }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public PhoneCollection()
        {
            // Items keep insertion order. The indexer throws ArgumentOutOfRangeException for an
            // index outside 0 to Count-1.
            _phones = new List<PhoneInfo>();
        }
        /// <summary>
        /// 索引器
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public PhoneInfo this[int index]
        {
            get { return _phones[index]; }
        }
        /// <summary>
        /// 添加一个电话号码到当前集合
        /// </summary>
        /// <param name="phone">电话号码</param>
        public void Add(PhoneInfo phone)
        {
            // Duplicates and null are stored as given; nothing here checks them.
            _phones.Add(phone);
        }
    }
}
