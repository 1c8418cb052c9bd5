/*
 * Holds one web address as a freely settable string, tagged MethodKind.Website and starting empty;
 * setting it records no change flag.
 */
using System;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 网址
    /// </summary>
    [Serializable]
    public partial class Website : MethodBase
    {
        public Website()
        {
            Kind = MethodKind.Website;
            _data = string.Empty;
        }
        /// <summary>
        /// 网址
        /// </summary>
        public string Data
        {
            get { return _data; }
            set { _data = value; }
        }
    }
}
