namespace PkgInstaller
{
    /// <summary>
    /// The values start at 1, so 0 matches no choice.
    /// </summary>
    public enum SelectResult
    {
        RETRY = 1, //重试
        OPENPCSUITE = 2, //PC套件
        WIFI_INSTALL = 3,//无线安装
        CANCEL = 4,//取消
    }
}
