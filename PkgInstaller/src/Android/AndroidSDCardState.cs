namespace PkgInstaller.Android
{
    /// <summary>
    /// The order follows the device's storage states, and only MOUNTED (4) is fully usable.
    /// </summary>
    public enum AndroidSDCardState
    {
        /// <summary>
        /// SDCard 移除
        /// </summary>
        REMOVED = 0, 
        /// <summary>
        /// SDCard 去挂载 
        /// </summary>
        UNMOUNTED = 1, 
        /// <summary> 
        /// SDCard 检查中
        /// </summary>
        CHECKING = 2,
        /// <summary>
        /// SDCard 空白 
        /// </summary>
        NOFS = 3, 
        /// <summary>
        /// SDCard 正常
        /// </summary>
        MOUNTED = 4, 
        /// <summary>
        /// SDCard 可读
        /// </summary>
        MOUNTED_READ_ONLY = 5, 
        /// <summary>
        /// SDCard 使用
        /// </summary>
        SHARED = 6, 
        /// <summary>
        /// SDCard 突然移除
        /// </summary>
        BAD_REMOVAL = 7, 
        /// <summary>
        /// SDCard 不可挂载
        /// </summary>
        UNMOUNTABLE = 8
    }
}
