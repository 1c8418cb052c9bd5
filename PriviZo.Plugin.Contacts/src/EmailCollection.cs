using System;
using System.Collections;
using System.Collections.Generic;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 邮件信息集合
    /// </summary>
    [Serializable]
    public partial class EmailCollection : IEnumerable
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public EmailCollection()
        {
            // Items keep insertion order. The indexer throws ArgumentOutOfRangeException for an
            // index outside 0 to Count-1.
            _emails = new List<Email>();
        }

        /// <summary>
        /// 索引器
        /// </summary>
        /// <param name="index">索引</param>
        /// <returns>一个Email对象</returns>
        public Email this[int index]
        {
            get { return _emails[index]; }
        }

        /// <summary>
        /// Email总数
        /// </summary>
        public int Count
        {
            get { return _emails.Count; }
        }

        /// <summary>
        /// 添加一个邮件信息到当前集合
        /// </summary>
        /// <param name="email">邮件信息</param>
        public void Add(Email email)
        {
            // Duplicates and null are stored as given.
            _emails.Add(email);
        }
        /// <summary>
        /// 移除一个邮件信息到当前集合
        /// </summary>
        /// <param name="email">邮件信息</param>
        public void Remove(Email email)
        {
            // Removes only the first matching entry and does nothing if the email is absent.
            // Matching uses Equals, which is reference equality unless overridden.
            _emails.Remove(email);
        }
    }
}
