/*
 * Holds one nickname as a freely settable string, tagged MethodKind.NickName and starting empty;
 * unlike the edited entries, it keeps no pending value or change flag.
 */
using System;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 昵称
    /// </summary>
    [Serializable]
    public partial class NickName : MethodBase
    {
        public NickName()
        {
            Kind = MethodKind.NickName;
            _data = string.Empty;
        }
        /// <summary>
        /// 昵称
        /// </summary>
        public string Data
        {
            get { return _data; }
            set { _data = value; }
        }
    }
}
