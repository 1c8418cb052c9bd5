/*
 * Holds the text, font, fore colour and alignment of one drawn text item. Each property is a plain
 * field behind a getter and setter. The DefaultValue attributes match the initial values, so the
 * designer writes only changed ones. NdToolStripRender keeps one TextItemCollection of these per
 * menu item.
 */
using System.ComponentModel;
using System.Drawing;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 自绘的文本框项。
    /// </summary>
    public class TextItem
    {
        /// <summary>
        /// Starts as an empty string rather than null, matching DefaultValue("").
        /// </summary>
        private string mText = string.Empty;

        /// <summary>
        /// 获取或设置文本框项显示的文本。
        /// </summary>
        [Category("TextItem"), DefaultValue("")
        , Description("设置或获取显示的文本。")]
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

        /// <summary>
        /// Starts null, matching DefaultValue(null).
        /// </summary>
        Font mFont;

        /// <summary>
        /// 获取或设置文本的字体。
        /// </summary>
        [Category("TextItem"), DefaultValue(null)
        , Description("设置或获取文本的字体。")]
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


        /// <summary>
        /// SystemColors.WindowText follows the system colour scheme, and the DefaultValue string
        /// names the same system colour.
        /// </summary>
        Color mForeColor = SystemColors.WindowText;

        /// <summary>
        /// 获取或设置文本的颜色。
        /// </summary>
        [Category("TextItem"), DefaultValue(typeof(Color), "WindowText")
        , Description("设置或获取文本的颜色。")]
        public Color ForeColor
        {
            get
            {
                return mForeColor;
            }
            set
            {
                mForeColor = value;
            }
        }


        /// <summary>
        /// MiddleCenter by default, matching its DefaultValue. The PaintHelper masks can test which
        /// row or column it is in.
        /// </summary>
        private ContentAlignment mAlign = ContentAlignment.MiddleCenter;
        /// <summary>
        /// 获取或设置文本项的对齐方式。
        /// </summary>
        [Description("设置或获取文本的对齐方式。")
        , DefaultValue(typeof(System.Drawing.ContentAlignment), "MiddleCenter"), Category("TextItem")]
        public ContentAlignment Align
        {
            get
            {
                return mAlign;
            }
            set
            {
                mAlign = value;
            }
        }
    }
}
