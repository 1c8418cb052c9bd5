/*
 * Keeps a note's original text, read-only after construction, alongside a pending NewData whose
 * assignment sets IsChanged.
 */
using System;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 备注
    /// </summary>
    [Serializable]
    public partial class Note : MethodBase
    {
        public Note()
        {
            Kind = MethodKind.Note;
            _data = string.Empty;
            _newData = string.Empty;
            _isChanged = false;
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Data
        {
            get
            { return _data; }
        }
        /// <summary>
        /// 新备注
        /// </summary>
        public string NewData
        {
            get
            { return _newData; }
            set
            { _newData = value; _isChanged = true; }
        }
        /// <summary>
        /// 是否修改过
        /// </summary>
        public bool IsChanged
        {
            get { return _isChanged; }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="data">数据</param>
        public Note(string data)
            : this()
        {
            // The chained this() runs before this body and fills every field with its default, and
            // only then is the original text stored; a null argument is stored as is.
            _data = data;
        }
    }
}
