namespace PriviZo.Plugin
{
    /// <summary>
    /// 装载到Pc的部落格图片
    /// </summary>
    internal class MountedPhoto : PhotoBase
    {
    }
}
