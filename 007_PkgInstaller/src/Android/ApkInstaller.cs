using System;


namespace PkgInstaller.Android
{
    /// <summary>
    /// apk文件安装与卸载类
    /// </summary>
    public abstract class ApkInstaller
    {
        private static object syncObj = new object();
        #region 字段
        private static ApkInstaller manager;
        private Device device;
        protected Shell shell;
        #endregion
        #region 属性

        /// <summary>
        /// The device is fixed at construction and has no setter, so one installer instance serves
        /// one device.
        /// </summary>
        public Device Device
        {
            get { return device; }
        }

        #endregion
        #region 事件
        #endregion

        #region 构造函数
        /// <summary>
        /// The shell is created from the same device in the base constructor, so a subclass always
        /// has it ready before its own constructor body runs.
        /// </summary>
        protected ApkInstaller(Device device)
        {
            this.device = device;
            this.shell = Shell.CreateShell(device);
        }
        #endregion

        /// <summary>
        /// apk文件安装
        /// </summary>
        /// <param name="package"></param>
        /// <returns></returns>
        public abstract InstallResultEnum InstallApp(string package, bool isLockApp, bool isRecover, bool? isOnSDCard);

        /// <summary>
        /// apk文件卸载
        /// </summary>
        /// <param name="package"></param>
        /// <param name="isKeepData">是否保留数据</param>
        /// <returns></returns>
        public abstract bool? UninstallApp(string package, bool isKeepData);
        #region 公用方法
        /// <summary>
        /// Does nothing here. A subclass that holds per-device resources needs to override it.
        /// </summary>
        public virtual void Dispose()
        {
        }

        #endregion

        /// <summary>
        /// 安装完成和卸载完成事件
        /// </summary>
        public event EventHandler<PackageChangedEventArgs> Installed, Uninstalled;
    }

    public class USBDeviceDetector
    {

        private static USBDeviceDetector _instance = null;
        public static USBDeviceDetector Instance
        {
            get { return _instance; }
        }

        private USBDeviceDetector()
        {

        }
    }
}
