using NDF = ND.FileSystem;
using NDB = ND.Basic;
using PriviZo.Basic.Utilities;
using Basic.Services;
using Basic.Utilities;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 手机内置SD卡的相薄
    /// </summary>
    internal class SdcardPhotoBucket : BucketBase
    {
    }
}
