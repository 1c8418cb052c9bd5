using System;
using System.Collections.Generic;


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

        /// <summary>
        /// The installer of this device, kept while the same device is asked for.
        /// </summary>
        public static ApkInstaller GetInstaller(Device device)
        {
            lock (syncObj)
            {
                if (manager == null || manager.Device.DeviceId != device.DeviceId)
                    manager = new AdbApkInstaller(device);
                return manager;
            }
        }

        // The events can be raised only from this class, so subclasses raise them through these.
        protected void OnInstalled(PackageChangedEventArgs e)
        {
            if (Installed != null)
                Installed(this, e);
        }

        protected void OnUninstalled(PackageChangedEventArgs e)
        {
            if (Uninstalled != null)
                Uninstalled(this, e);
        }

        #endregion

        /// <summary>
        /// 安装完成和卸载完成事件
        /// </summary>
        public event EventHandler<PackageChangedEventArgs> Installed, Uninstalled;
    }

    public class USBDeviceDetector
    {

        private static USBDeviceDetector _instance = new USBDeviceDetector();
        public static USBDeviceDetector Instance
        {
            get { return _instance; }
        }

        private USBDeviceDetector()
        {

        }

        /// <summary>
        /// The phones adb lists as ready ("device"), in adb's order.
        /// </summary>
        public List<USBDevice> GetDevices()
        {
            List<USBDevice> devices = new List<USBDevice>();
            foreach (string line in new AndroidImplement().Run("devices").Split('\n'))
            {
                string[] parts = line.Split('\t');
                if (parts.Length == 2 && parts[1].Trim() == "device")
                    devices.Add(new USBDevice(parts[0]));
            }
            return devices;
        }
    }
}
