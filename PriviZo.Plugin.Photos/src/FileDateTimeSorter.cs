using System.Collections;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 文件排序类
    /// </summary>
    public partial class FileDateTimeSorter : IComparer
    {
    }
}
