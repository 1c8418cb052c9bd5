/*
 * A phone SD-card photo that also stores its album id and album name as plain strings, apart from
 * the inherited Bucket reference.
 */
namespace PriviZo.Plugin
{
    /// <summary>
    /// 手机内置SD卡的图片
    /// </summary>
    internal class SdcardPhoto : PhotoBase
    {
        private string mBucketId;
        private string mBucketName;

        public string BucketId
        {
            get { return mBucketId; }
            set { mBucketId = value; }
        }

        public string BucketName
        {
            get { return mBucketName; }
            set { mBucketName = value; }
        }
    }
}
