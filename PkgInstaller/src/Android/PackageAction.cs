/*
 * Package change events numbered 1 to 7; zero matches no member, so an unset value names no
 * action.
 */
namespace PkgInstaller.Android
{
    public enum PackageAction
    {
        ACTION_PACKAGE_INSTALL = 1, //安装成功
        ACTION_PACKAGE_ADDED = 2, //添加了新的程序包
        ACTION_PACKAGE_REPLACED = 3, //替换程序
        ACTION_PACKAGE_REMOVED = 4, //移除程序包
        ACTION_PACKAGE_CHANGED = 5, //修改了程序包
        ACTION_PACKAGE_RESTARTED = 6, //重启程序包
        ACTION_PACKAGE_DATA_CLEARED = 7 //清楚了数据
    }
}
