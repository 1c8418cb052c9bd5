using System;
using System.Collections;
using System.Collections.Generic;

namespace PriviZo.Plugin
{
    /// <summary>
    /// IM信息的集合
    /// </summary>
    [Serializable]
    public partial class IMCollection : IEnumerable
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public IMCollection()
        {
            // Items keep insertion order. The indexer throws ArgumentOutOfRangeException for an
            // index outside 0 to Count-1.
            _ims = new List<IM>();
        }

        /// <summary>
        /// 添加一个IM到当前集合
        /// </summary>
        /// <param name="im">IM对象</param>
        public void Add(IM im)
        {
            // Duplicates and null are stored as given.
            _ims.Add(im);
        }
        /// <summary>
        /// 移除一个IM到当前集合
        /// </summary>
        /// <param name="im">IM对象</param>
        public void Remove(IM im)
        {
            // Removes only the first matching entry and does nothing if the IM is absent.
            _ims.Remove(im);
        }

        /// <summary>
        /// 索引器
        /// </summary>
        /// <param name="index"></param>
        /// <returns>一个IM对象</returns>
        public IM this[int index]
        {
            get { return _ims[index]; }
        }

        /// <summary>
        /// 总数
        /// </summary>
        public int Count
        {
            get { return _ims.Count; }
        }
    }
}
