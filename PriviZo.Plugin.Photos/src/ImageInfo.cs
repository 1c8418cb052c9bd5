/*
 * Read-only holder for the size, display name, MIME type and title needed when an image is stored
 * or updated.
 */
namespace PriviZo.Plugin
{
    /// <summary>
    /// 存储/更新图片时 图片的一些必须信息
    /// </summary>
    public class ImageInfo
    {
        /// <summary>
        /// The private constructor blocks creation from outside the class, and with no setters the
        /// fields keep their defaults unless code inside the class assigns them.
        /// </summary>
        private ImageInfo() { }

        private int mSize;
        private string mDisplayName;
        private string mMimeType;
        private string mTitle;

        /// <summary>
        /// 大小
        /// </summary>
        public int Size
        {
            get { return mSize; }
        }

        /// <summary>
        /// 显示名称
        /// </summary>
        public string DisplayName
        {
            get { return mDisplayName; }
        }

        /// <summary>
        /// MIME类型
        /// http://detail.zol.com.cn/zixun/2011/12/11/336_17.shtml
        /// </summary>
        public string MimeType
        {
            get { return mMimeType; }
        }

        /// <summary>
        /// 名称。不含路径、扩展名
        /// </summary>
        public string Title
        {
            get { return mTitle; }
        }
    }
}
