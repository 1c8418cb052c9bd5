/*
 * Carries one contact conflict to event handlers: the contact that owns the conflict, the contact
 * it clashes with, and a flag a handler sets about repeating this kind of conflict. All three are
 * plain read-write fields.
 */
using System;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 提供联系人冲突事件数据
    /// </summary>
    public class ConflictEventArgs : EventArgs
    {
        /// <summary>
        /// Starts false, so it stays false unless a handler sets it.
        /// </summary>
        bool doNotBother;
        /// <summary>
        /// 获取或设置一个值，表示该种冲突是否重复执行
        /// </summary>
        public bool DoNotBother
        {
            get { return doNotBother; }
            set { doNotBother = value; }
        }

        ContactInfo source;
        /// <summary>
        /// 获取或设置拥有冲突的联系人实例
        /// </summary>
        public ContactInfo Source
        {
            get { return source; }
            set { source = value; }
        }

        ContactInfo aim;
        /// <summary>
        /// 获取或设置冲突联系人实例
        /// </summary>
        public ContactInfo Aim
        {
            get { return aim; }
            set { aim = value; }
        }
    }
}
