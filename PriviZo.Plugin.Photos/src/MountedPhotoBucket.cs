using System.IO;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 装载到Pc的相薄
    /// </summary>
    internal class MountedPhotoBucket : BucketBase
    {
        public static string RootPath;

        /// <summary>
        /// Every mounted bucket reports the shared static RootPath as its Path, and so as its
        /// hash; the real folder is kept in InternalPath.
        /// </summary>
        public override string Path
        {
            get
            {
                return RootPath;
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
