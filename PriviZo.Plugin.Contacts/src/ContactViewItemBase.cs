/*
 * Base control for items in a contact view. It turns on double-buffered user painting that
 * repaints on every resize, and lets the control take focus. Its binding Key raises
 * PropertyChanged after the new value is stored. If a handler throws, the old key is put back and
 * the exception reaches the caller. It also re-exposes Height to the designer and keeps an
 * IsValueChanged flag that only subclasses can set.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 联系人试图元素基类
    /// </summary>
    [ToolboxItem(false)]
    public class ContactViewItemBase : Control, IContactViewItemBase
    {
        private string _key;

        /// <summary>
        /// 大小改变触发之前发生
        /// </summary>
        public event EventHandler BeginChangeValueEvent;

        /// <summary>
        /// 实例化ContactViewItemBase实例
        /// </summary>
        public ContactViewItemBase()
            : base()
        {
            // UserPaint with AllPaintingInWmPaint skips the separate background erase.
            // DoubleBuffer draws off-screen to avoid flicker.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            // ResizeRedraw invalidates the whole control on each resize, not only the newly
            // exposed strip.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            // Selectable lets the control receive focus.
            this.SetStyle(ControlStyles.Selectable, true);
        }

        /// <summary>
        /// 获取用于绑定的唯一键，但该属性只参与数据绑定过程
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string Key
        {
            get { return _key; }
            // The owning collection checks the new key in PropertyChanged; a refused key is undone.
            set
            {
                // Saved before assignment so the catch can restore it. Handlers already see the
                // new value in Key while they run.
                string old = _key;
                _key = value;
                try
                {
                    if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Key"));
                }
                catch
                {
                    _key = old;
                    // The bare throw rethrows with its original stack, so a refused key both fails
                    // the setter call and leaves the previous value in place.
                    throw;
                }
            }
        }


        /// <summary>
        /// DefaultValue(28) only tells the designer not to serialize a height of 28. It does not
        /// set the height, which starts at the Control default.
        /// </summary>
        [Browsable(true), DefaultValue(28), Category("ContactViewItemBase")
        , Description("获取或设置此控件的高度。")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public new int Height
        {
            get { return base.Height; }
            set { base.Height = value; }
        }

        /// <summary>
        /// Only subclasses can change this, through the protected setter.
        /// </summary>
        bool isValueChange = false;
        /// <summary>
        /// 获取一个值，该值表示是否正在修改值
        /// </summary>
        public bool IsValueChanged
        {
            get { return isValueChange; }
            protected set { isValueChange = value; }
        }

        /// <summary>
        /// 触发大小改变之后发生
        /// </summary>
        protected virtual void OnHeightChanged()
        {
        }

        /// <summary>
        /// 指示属性发生改变发生
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
