namespace PriviZo.Plugin
{
    /// <summary>
    /// 手机内置SD卡的相薄
    /// </summary>
    internal class SdcardPhotoBucket : BucketBase
    {
    }
}
