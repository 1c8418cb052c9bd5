/*
 * Paints a contact photo box with the photo, or a default image, above a row of three equal
 * buttons labelled by AddText, EditText and DelText. OnLayout computes the photo and button
 * rectangles. OnPaint draws into them, and OnMouseClick hit-tests against them, so a layout must
 * run before either. A click on a button raises that button's event. If the handler replaces
 * Image, the control marks the photo as modified and raises PhotoChangedEvent.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using PriviZo.UILibrary;

namespace PriviZo.Plugin
{
    [System.ComponentModel.ToolboxItem(false)]
    public class ContactPhotoView : ContactViewItemBase
    {
        /// <summary>
        /// Set once a button click results in a new Image; read through IsModifPhoto.
        /// </summary>
        private bool isModif = false;
        private BorderStyle borderStyle;
        private Image photo;
        /// <summary>
        /// When null, the add button is drawn as a standard system button. The same applies to
        /// editImage and delImage.
        /// </summary>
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

        /// <summary>
        /// Drawn when no photo is set. If it is also null, only the frame is drawn.
        /// </summary>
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
        
        
        /// <summary>
        /// Fixed3D paints an inset border, FixedSingle a solid one, and None paints no border.
        /// </summary>
        public BorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle=value;
                Invalidate();
            }
        }

        /// <summary>
        /// Setting the image repaints but does not mark it modified; only a change during a button
        /// click does.
        /// </summary>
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

        public bool IsModifPhoto
        {
            get { return isModif; }
        }
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        new public Size Size
        {
            get
            {
                return base.Size;
            }
        }
        /// <summary>
        /// Updated on each layout. At the default 100x124 it is 96x96.
        /// </summary>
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
        /// Lays the buttons out for the default size; later resizes lay them out again.
        /// </summary>
        public ContactPhotoView()
        {
            // Computes the rectangles so that the first paint and click have areas to work with.
            PerformLayout();
        }

        protected override Size DefaultSize
        {
            get { return new Size(100, 124); }
        }

        /// <summary>
        /// The photo fills the space above a row of three equal buttons: add, edit, delete.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Rectangle r = ClientRectangle;
            // Example at 100x124: w = 33, so the buttons start at x 0, 33 and 66. The last button
            // is 34 wide to absorb the remainder. All three sit at y 100. The background is
            // 100x100, and the photo is inset 2 pixels on each side to 96x96 at (2,2).
            int w = r.Width / 3, h = 24;
            addBtnRect = new Rectangle(0, r.Height - h, w, h);
            editBtnRect = new Rectangle(w, r.Height - h, w, h);
            delBtnRect = new Rectangle(2 * w, r.Height - h, r.Width - 2 * w, h);
            backGroundRect = new Rectangle(0, 0, r.Width, r.Height - h);
            photoRect = Rectangle.Inflate(backGroundRect, -2, -2);
            photoSize = photoRect.Size;
        }

        /// <summary>
        /// Without art (no default or button images) the photo and buttons are blank placeholders.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Image img = photo != null ? photo : defaultImage;
            if (img != null) g.DrawImage(img, photoRect);
            // The frame is drawn even when there is no image.
            g.DrawRectangle(SystemPens.ControlDark, photoRect);
            DrawButton(g, addBtnRect, addImage, addText);
            DrawButton(g, editBtnRect, editImage, editText);
            DrawButton(g, delBtnRect, delImage, delText);
            if (borderStyle != BorderStyle.None)
            {
                ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, borderStyle == BorderStyle.Fixed3D ? ButtonBorderStyle.Inset : ButtonBorderStyle.Solid);
            }
        }

        private void DrawButton(Graphics g, Rectangle rect, Image image, string text)
        {
            if (image != null) g.DrawImage(image, rect);
            else ControlPaint.DrawButton(g, rect, ButtonState.Normal);
            TextRenderer.DrawText(g, text, Font, rect, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        /// <summary>
        /// A button raises its event; when its handler has set another Image, the photo counts as
        /// changed.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // The comparison is by reference, so assigning the same Image object again does not
            // count as a change.
            Image old = photo;
            // At most one area matches, and clicks on the photo area raise nothing. Each event
            // fires only when it has subscribers.
            if (addBtnRect.Contains(e.Location)) { if (AddPhotoEvent != null) AddPhotoEvent(this, EventArgs.Empty); }
            else if (editBtnRect.Contains(e.Location)) { if (EditPhotoEvent != null) EditPhotoEvent(this, EventArgs.Empty); }
            else if (delBtnRect.Contains(e.Location)) { if (DelPhotoEvent != null) DelPhotoEvent(this, EventArgs.Empty); }
            if (photo != old)
            {
                isModif = true;
                this.IsValueChanged = true;
                if (PhotoChangedEvent != null) PhotoChangedEvent(this, EventArgs.Empty);
            }
        }

        public void Clear()
        {
            // Goes through the Image setter, so the control repaints.
            this.Image = null;
            this.IsValueChanged = false;
        }
        

    }
}
