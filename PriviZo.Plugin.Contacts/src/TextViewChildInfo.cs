/*
 * Describes one text field of a TextInfoView: its key, row, visibility and a ContactTextBox
 * created together with the object. It lives in a TextViewChildCollection, which subscribes to
 * PropertyChanged and checks each new Key. The Key setter raises that event and restores the
 * previous key when a handler throws, so a rejected key leaves the item as it was. TextInfoView
 * reads RowIndex and Visible when it lays out the boxes.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace PriviZo.Plugin
{
    public partial class TextViewChildInfo : IContactViewItemBase
    {
        private string key;
        private string defaultValue;
        private bool visible=true;
        private int textHeight;
        private int rowIndex;
        private string value;
        private bool isNumber;
        private bool textMultiline;
        /// <summary>
        /// Created in the constructor and kept for the object's lifetime. The collection's DoAdd
        /// puts it into the view's controls.
        /// </summary>
        private ContactTextBox textBox=null;
        private TextViewChildCollection parent;
        
        
        public TextViewChildInfo(){
            textBox = new ContactTextBox();
            textBox.ValueChanged += this.textBox_ValueChanged;
        }
        
        /// <summary>
        /// 是否只允许输入数字
        /// </summary>
        [Category("TextViewChildInfo"),Description("获取或设置是否只允许数字。"),DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
        public bool IsNumber
        {
            get { return isNumber; }
        }
        
        [Category("TextViewChildInfo"), Description("获取或设置哪些滚动条应出现在多行 System.Windows.Forms.TextBox 控件中。")]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
        public ScrollBars ScrollBars { get; set; }
        
        [Category("TextViewChildInfo"),Description("获取或设置是否多行显示。"),DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
        
        public bool TextMultiline
        {
            get { return textMultiline; }
        }
        [Category("TextViewChildInfo"), Description("获取或设置是Text的高度，只有TextMultiline＝true 才有效。"), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
        public int TextHeight
        {
            get { return textHeight; }
        }
        [Category("TextViewChildInfo"),Description("获取或设置行的索引，用于决定控件的位置。"),DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible),EditorAttribute("PriviZo.Plugin.RowIndexEditor", typeof(System.Drawing.Design.UITypeEditor))]
        public  int RowIndex
        {
            get
            {
                return rowIndex;
            }
            set
            {
                rowIndex = value;
            }
        }
        
        [Description("获取或设置Label。"),Category("TextViewChildInfo"),DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
        public string DefaultValue
        {
            get { return defaultValue; }
        }
        
         /// <summary>
         /// Back-reference to the owning collection. It is not serialized: designer code cannot
         /// build the collection as a value, and the collection holds the child anyway.
         /// </summary>
         [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public TextViewChildCollection Parent
        {
            get
            {
                return parent;
            }
            set
            {
                parent=value;
            }
        }
        
        [Category("TextViewChildInfo"),DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible),Description("获取或设置是否可见。")]
        public bool Visible
        {
            get
            {
                return visible;
            }
            set
            {
                visible = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public ContactTextBox TextBox
        {
            get
            {
                return textBox;
            }
        }
        
        [Category("TextViewChildInfo"),DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible),Description("获取或设置值。")]
        public string Value
        {
            get { return value; }
        }
        
        /// <summary>
        /// In this class only the Key setter raises it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible)]
        public string Key
        {
            get
            {
                return key;
            }
            // A key the collection refuses is undone.
            set
            {
                // Example: with sibling keys "A" and "B", setting B's key to "A" stores "A". The
                // collection's handler then finds two matches and throws, so the catch restores
                // "B" and rethrows. With no subscribers, any value is accepted, including an empty
                // one.
                string old=key;
                key=value;
                try
                {
                    if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Key"));
                }
                catch
                {
                    key=old;
                    throw;
                }
            }
        }
    }
}
