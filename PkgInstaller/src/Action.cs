namespace PkgInstaller
{
    using System;

    /// <summary>
    /// The values start at 1, so an unset 0 matches no action.
    /// </summary>
    public enum Action
    {
        VIEW = 1, //打开应用包
        INSTALL = 2, //安装应用
        UNINSTALL = 3 //卸载应用
    }
}
