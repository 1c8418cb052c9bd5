/*
 * Event arguments through which a handler reads or changes the conflict type in use and can set
 * Cancel. Both are plain read-write fields that start at their defaults.
 */
using System;
using System.Windows.Forms;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 冲突设置时触发的事件参数
    /// </summary>
    public class ConflictSettingEventArgs : EventArgs
    {
        ConflictType _conflictType;

        /// <summary>
        /// 获取或设置当前的冲突类型
        /// </summary>
        public ConflictType ConflictType
        {
            get { return _conflictType; }
            set { _conflictType = value; }
        }

        /// <summary>
        /// False by default, so merging continues unless a handler sets it.
        /// </summary>
        bool _cancel;

        /// <summary>
        /// 获取或设置取消冲突，若为true则后续数据不进行合并
        /// </summary>
        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }
    }
}
