using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using PriviZo.UILibrary;

namespace PriviZo.Plugin
{
    /// <summary>
    /// Kept out of the designer Toolbox.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class ContactPhotoView : ContactViewItemBase
    {
        private bool isModif = false;
        private BorderStyle borderStyle;
        private Image photo;
        private Image addImage;
        private Image add1;
        private Image add2;
        private Image add3;
        private Image addBackGround;
        private Image addBackGround1;
        private Image addBackGround2;
        private Image addBackGround3;

        private Image editImage;
        private Image edit1;
        private Image edit2;
        private Image edit3;

        private Image delImage;
        private Image del1;
        private Image del2;
        private Image del3;

        private Image defaultImage;
        private Size photoSize;
        
        public event EditPhotoHandler AddPhotoEvent;
        public event EditPhotoHandler EditPhotoEvent;
        public event DelPhotoHandler DelPhotoEvent;
        public event PhotoChangedHandler PhotoChangedEvent;

        private Rectangle backGroundRect;//画前景的地方
        private Rectangle photoRect;//画图片的地方
        private Rectangle addBtnRect;//画添加按钮的地方
        private Rectangle editBtnRect;//画编辑按钮的地方
        private Rectangle delBtnRect;//画删除按钮的地方
        private string addText;
        private string editText;
        private string delText;
        
        
        public BorderStyle BorderStyle
        {
            get { return borderStyle; }
            // Both this setter and Image invalidate, so the new border or photo is painted on the
            // next repaint.
            set
            {
                borderStyle=value;
                Invalidate();
            }
        }

        public Image Image
        {
            get
            {
                return photo;
            }
            set
            {
                photo = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Read-only here; it starts false.
        /// </summary>
        public bool IsModifPhoto
        {
            get { return isModif; }
        }
        /// <summary>
        /// Hides the inherited Size from the grid and from designer code. The new property has no
        /// setter, though base.Size can still be set through a base-class reference.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        new public Size Size
        {
            get
            {
                return base.Size;
            }
        }
        public Size PhotoSize
        {
            get { return photoSize; }
        }
        [Browsable(false)]
        public string AddText
        {
            get
            {
                return addText;
            }
            set { addText = value; }
        }
        public string EditText
        {
            get
            {
                return editText;
            }
            set { editText = value; }
        }
        public string DelText
        {
            get
            {
                return delText;
            }
            set { delText = value; }
        }

        
        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
        }

        /// <summary>
        /// Setting Image to null repaints the control. PhotoChangedEvent is not raised here.
        /// </summary>
        public void Clear()
        {
            this.Image = null;
            this.IsValueChanged = false;
        }
        

    }
}
