/*
 * Holds the skin data for the context menu: side-bar settings, a padded background image, a
 * Gainsboro border colour, and an item image split into five parts. Property changes of the item
 * image are forwarded to skinImage_PropertyChanged. Images for arrow, separator and each item
 * state are exposed through getters only. Stream reading and writing go through NdSkinBase's
 * WriteStream and ReadStream, which call the overrides here.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 右键菜单皮肤
    /// </summary>
    [ToolboxItem(false)]
    public partial class NdContextMenuStripSkin : NdSkinBase
    {
        #region 构造函数
        /// <summary>
        /// 实例化右键菜单皮肤的实例
        /// </summary>
        public NdContextMenuStripSkin()
        {
            mSideBarSkin = new NdSideBar();
            mBackgroundImage = new PadSkinImage();
            mBorderColor = Color.Gainsboro;

            mSideBarSkin = new NdSideBar();
            // A named font family. If it is not installed, GDI+ substitutes a default family.
            mSideBarSkin.Font = new Font("微软雅黑", 9f);
            mSideBarSkin.Text = "PriviZo";
            mSideBarSkin.Image = null;
            mBackgroundImage = new PadSkinImage();
            mBorderColor = Color.Gainsboro;


            mItemSkinImage = new PadSkinImage();
            // ImageCount has an internal setter, so only this assembly can fix the item image at
            // five equal parts.
            mItemSkinImage.ImageCount = 5;
            // From here on, skinImage_PropertyChanged runs whenever the item image raises
            // PropertyChanged, for as long as the skin holds it.
            mItemSkinImage.PropertyChanged += new PropertyChangedEventHandler(skinImage_PropertyChanged);
        }
        #endregion

        #region 皮肤属性
        Image mArrowImage;

        /// <summary>
        /// Only a getter, so outside code cannot set this image.
        /// </summary>
        [DefaultValue(null)]
        public Image ndArrowImage
        {
            get
            {
                return mArrowImage;
            }
        }


        PadSkinImage mBackgroundImage;


        /// <summary>
        /// 获取一个值，该值指示背景图片
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PadSkinImage ndBackgroundImage
        {
            get
            {
                return mBackgroundImage;
            }
        }


        NdSideBar mSideBarSkin;

        /// <summary>
        /// Content serialization lets the designer write the side bar's own properties.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NdSideBar ndSideBarSkin
        {
            get
            {
                return mSideBarSkin;
            }
        }

        Color mBorderColor;

        public Color ndBorderColor
        {
            get
            {
                return mBorderColor;
            }
        }

        Image mSeparatorImage;

        [DefaultValue(null)]
        public Image ndSeparatorImage
        {
            get
            {
                return mSeparatorImage;
            }
        }

        /// <summary>
        /// 获取一个值，该值指示分割线画刷
        /// </summary>
        [DefaultValue(null)]
        public Image SeparatorImage
        {
            // Returns the same field as ndSeparatorImage, so the two names always agree.
            get
            {
                return mSeparatorImage;
            }
        }

        PadSkinImage mItemSkinImage;
        /// <summary>
        /// 获取一个值，该值指示菜单各状态的显示图片皮肤
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PadSkinImage ndItemSkinImage
        {
            get
            {
                return mItemSkinImage;
            }
        }

        Image mNormal;

        /// <summary>
        /// Browsable(false) and internal keep the per-state images out of the property grid and
        /// limit them to this assembly.
        /// </summary>
        [Browsable(false)]
        internal Image ItemNormal
        {
            get
            {
                return mNormal;
            }
        }


        Image mMouseover;

        [Browsable(false)]
        internal Image ItemMouseover
        {
            get
            {
                return mMouseover;
            }
        }

        Image mPressed;

        [Browsable(false)]
        internal Image ItemPressed
        {
            get
            {
                return mPressed;
            }
        }


        Image mDisabled;

        [Browsable(false)]
        internal Image ItemDisabled
        {
            get
            {
                return mDisabled;
            }
        }


        Image mDefault;

        [Browsable(false)]
        internal Image ItemDefault
        {
            get
            {
                return mDefault;
            }
        }
        #endregion

        #region 实现接口

        /// <summary>
        /// 将当前皮肤数据写入指定数据流。
        /// </summary>
        /// <param name="stream"></param>
        protected override void OnWriteStream(Stream stream)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// 从指定数据流读取皮肤数据。
        /// </summary>
        /// <param name="stream"></param>
        protected override void OnReadStream(Stream stream)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        #region INotifyPropertyChanged 成员

        /// <summary>
        /// Builds PropertyChangedEventArgs from the name and raises the event through NdSkinBase's
        /// protected overload, which differs only by parameter type.
        /// </summary>
        private void OnPropertyChanged(string proName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(proName));
        }

        #endregion
    }
}
