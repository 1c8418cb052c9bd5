namespace PkgInstaller
{
    /// <summary>
    /// 连接方式
    /// </summary>
    public enum ConnectType
    {
        /// <summary>
        /// USB连接方式
        /// </summary>
        USB = 0,
        /// <summary>
        /// WiFi连接方式
        /// </summary>
        Wifi = 1,
    }
}
