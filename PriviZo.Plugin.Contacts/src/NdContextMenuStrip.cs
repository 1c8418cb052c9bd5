/*
 * A context menu that paints itself. The constructor turns on user painting with double buffering
 * and transparent background support, installs NdToolStripRender as its renderer and creates a
 * default NdContextMenuStripSkin. The renderer reads the border colour from that skin through
 * ndSkin at paint time. The nd properties show side-bar flags, a corner value and the tooltip font
 * and colour to the designer. Only ndImageSize has a setter, which forwards to ImageScalingSize.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PriviZo.Plugin
{
    public class NdContextMenuStrip : ContextMenuStrip
    {
        public NdContextMenuStrip()
            : base()
        {
            // UpdateStyles applies the new flags at once. OptimizedDoubleBuffer with
            // AllPaintingInWmPaint paints through one buffer during WM_PAINT.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            mShowSideBar = false;
            mShowChildDropDownSideBar = false;
            // A clone, so later changes to the menu's Font do not reach the tooltip font.
            mToolTipFont = this.Font.Clone() as Font;
            mToolTipColor = Color.White;
            // The renderer keeps this menu to reach ndSkin. mSkin is assigned on the next line,
            // before any painting can read it.
            this.Renderer = new NdToolStripRender(this);
            mSkin = new NdContextMenuStripSkin();
        }

        #region 皮肤

        NdContextMenuStripSkin mSkin;

        /// <summary>
        /// Content serialization makes the designer write the skin's properties instead of creating
        /// a new skin object.
        /// </summary>
        [Category("NdContextMenuStrip")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NdContextMenuStripSkin ndSkin
        {
            get
            {
                return mSkin;
            }
        }
        #endregion

        #region 工具提示

        bool mShowSideBar;

        /// <summary>
        /// DefaultValue(false) matches the constructor, so the designer writes nothing for an
        /// unchanged flag.
        /// </summary>
        [Category("NdContextMenuStrip")]
        [DefaultValue(false)]
        public bool ndShowSideBar
        {
            get
            {
                return mShowSideBar;
            }
        }

        bool mShowChildDropDownSideBar;

        [Category("NdContextMenuStrip")]
        [DefaultValue(false)]
        public bool ndShowChildDropDownSideBar
        {
            get
            {
                return mShowChildDropDownSideBar;
            }
        }

        #endregion 工具提示

        #region 样式属性


        float mRoundAngle;

        /// <summary>
        /// mRoundAngle is not assigned in this class, so it keeps 0, matching DefaultValue(0f).
        /// </summary>
        [Category("NdContextMenuStrip")]
        [DefaultValue(0f)]
        public float ndRoundAngle
        {
            get
            {
                return mRoundAngle;
            }
        }


        Image mArrowImage;

        Font mToolTipFont;

        [Category("NdContextMenuStrip")]
        [DefaultValue(null)]
        public Font ndToolTipFont
        {
            get
            {
                return mToolTipFont;
            }
        }

        Color mToolTipColor;

        /// <summary>
        /// The string form of DefaultValue goes through Color's converter, so White equals the
        /// Color.White set in the constructor.
        /// </summary>
        [Category("NdContextMenuStrip")]
        [DefaultValue(typeof(Color), "White")]
        public Color ndToolTipColor
        {
            get
            {
                return mToolTipColor;
            }
        }

        NdSideBar mSideBarSkin;

        /// <summary>
        /// Reads and writes the menu's ImageScalingSize directly, so the two always agree.
        /// </summary>
        [Category("NdContextMenuStrip")]
        public Size ndImageSize
        {
            get
            {
                return this.ImageScalingSize;
            }
            set
            {
                this.ImageScalingSize = value;
            }
        }

        Image mSeparatorImage;

        Color mBorderColor;

        PadSkinImage mBackgroundImage;

        #endregion
    }
}
