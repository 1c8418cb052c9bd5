/*
 * Describes the menu's side bar: width, image, text, font, text colour and a gradient from a light
 * grey start to a dark grey end. Only Image, Text and Font have setters. It implements
 * INotifyPropertyChanged and IComponent, and keeps its designer site in a plain field.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 左（或顶部）提示栏
    /// </summary>
    [ToolboxItem(false)]
    public partial class NdSideBar : INotifyPropertyChanged, IComponent
    {
        /// <summary>
        /// Starts at 25, which matches DefaultValue(25).
        /// </summary>
        private int mWidth = 25;

        /// <summary>
        /// 获取一个值，该值指示侧边栏宽度
        /// </summary>
        [DefaultValue(25)]
        public int Width
        {
            get
            {
                return mWidth;
            }
        }

        Image mImage;

        /// <summary>
        /// 获取一个值，该值指示侧边栏上的图像
        /// </summary>
        [DefaultValue(null)]
        public Image Image
        {
            get
            {
                return mImage;
            }
            set
            {
                mImage = value;
            }
        }

        string mText;

        public string Text
        {
            get
            {
                return mText;
            }
            set
            {
                mText = value;
            }
        }


        Font mFont;

        public Font Font
        {
            get
            {
                return mFont;
            }
            set
            {
                mFont = value;
            }
        }

        Color mTextColor = Color.White;

        /// <summary>
        /// 获取侧边栏文字的颜色
        /// </summary>
        [DefaultValue(typeof(Color), "White")]
        public Color TextColor
        {
            get
            {
                return mTextColor;
            }
        }


        /// <summary>
        /// The designer parses the DefaultValue string 42, 42, 42 as R, G, B, which equals this
        /// FromArgb value, so an unchanged colour is not written.
        /// </summary>
        Color mSideBarEndGradient = Color.FromArgb(42, 42, 42);

        /// <summary>
        /// 获取侧边栏渐变终点颜色值
        /// </summary>
        [DefaultValue(typeof(Color), "42, 42, 42")]
        public Color EndGradient
        {
            get
            {
                return mSideBarEndGradient;
            }
        }


        /// <summary>
        /// The start is the lighter grey (142) and the end the darker one (42).
        /// </summary>
        Color mSideBarStartGradient = Color.FromArgb(142, 142, 142);

        /// <summary>
        /// 获取侧边栏渐变起始颜色值
        /// </summary>
        [DefaultValue(typeof(Color), "142, 142, 142")]
        public Color StartGradient
        {
            get
            {
                return mSideBarStartGradient;
            }
        }

        #region INotifyPropertyChanged 成员

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region IComponent 成员

        /// <summary>
        /// Required by IComponent.
        /// </summary>
        public event EventHandler Disposed;

        ISite mSite;
        /// <summary>
        /// An explicit implementation, so Site is reachable only through an IComponent reference.
        /// </summary>
        ISite IComponent.Site
        {
            get
            {
                return mSite;
            }
            set
            {
                mSite = value;
            }
        }

        #endregion
    }
}
