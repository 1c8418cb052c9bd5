/*
 * Describes an image on a skin and how many equal parts it is split into, shown in the property
 * grid through SkinImageConverter. ImageCount can be set only inside this assembly, and Image has
 * only a getter. Clear drops the image and then calls OnClear so subclasses can reset their own
 * data.
 */
using System.ComponentModel;
using System.Drawing;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 皮肤上的图像
    /// </summary>
    [TypeConverter(typeof(SkinImageConverter))]
    [Browsable(true)]
    public class SkinImage
    {
        int imageCount;

        Image image;

        #region 构造与事件
        //实例化实例
        public SkinImage()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region 属性
        /// <summary>
        /// 获取皮肤图片
        /// </summary>
        /// <returns></returns>
        [Description("皮肤图片"), Category("皮肤图片")]
        public Image Image
        {
            get
            {
                return image;
            }
        }

        /// <summary>
        /// 获取或设置皮肤图片等分数量
        /// </summary>
        [Description("皮肤图片等分个数"), Category("皮肤图片")]
        public int ImageCount
        {
            get
            {
                return imageCount;
            }
            // Internal, so the property grid shows ImageCount but outside code cannot change it.
            internal set
            {
                imageCount = value;
            }
        }

        /// <summary>
        /// 获取一个值，该值指示皮肤图片大小
        /// </summary>
        [Category("皮肤图片"), Description("皮肤图片大小")]
        public Size Size
        {
            // A getter-only auto-property that the empty constructor never assigns, so it is
            // always Size.Empty.
            get;
        }

        #endregion 属性

        #region 公共函数
        /// <summary>
        /// 清除当前实例数据
        /// </summary>
        public void Clear()
        {
            image = null;
            // OnClear runs after image is null, so overrides see the cleared state.
            OnClear();
        }
        #endregion

        #region 事件
        protected virtual void OnClear()
        {
        }
        #endregion
    }
}
