using System.IO;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 装载到Pc的相薄
    /// </summary>
    internal class MountedPhotoBucket : BucketBase
    {
        public static string DeviceName;

        /// <summary>
        /// Every mounted bucket reports the shared static DeviceName as its Path, and so as its
        /// hash; the real folder is kept in InternalPath.
        /// </summary>
        public override string Path
        {
            get
            {
                return DeviceName;
            }
            set
            {
                base.Path = value;
            }
        }

        public string InternalPath
        {
            get { return base.Path; }
            set { base.Path = value; }
        }
    }
}
