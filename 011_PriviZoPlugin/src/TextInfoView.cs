using System;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel;

namespace PriviZo.Plugin
{
	/// <summary>
	/// Control that displayed information of a contact list.
	/// </summary>
	public class TextInfoView : ContactInfoView
	{
      /// <summary>
      /// Children laid out by this view; the property below exposes this field read-only.
      /// </summary>
      private TextViewChildCollection childs;
      private int textHeight;
      private int rowCount;
      private bool isSetDefaut;
      
       #region Event Handler

      private void textBox_Validated(object sender, EventArgs e)
      {
          DoValidated(sender, e);
      }

      /// <summary>
      /// An edit in any child text box marks the whole view as changed.
      /// </summary>
      private void textBox_ValueChanged(object sender, EventArgs e)
      {
          IsValueChanged = true;
      }

       #endregion
      
       #region OnLayout

      protected override void OnLayout(LayoutEventArgs levent)
      {
          base.OnLayout(levent);
      }
       #endregion
      
       #region Property

      [Category("ContactInfoView"), Description("TextBox 行数。")]
      public int RowCount
      {
          get { return rowCount; }
      }    
      /// <summary>
      /// Serialized as Content, so the designer writes code that fills this existing collection;
      /// there is no setter to assign a new one.
      /// </summary>
      [Category("ContactInfoView"),DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
      [Description("TextViewChildInfo 成员描述集。")]
      public TextViewChildCollection Childs
      {
          get
          {
              return childs;
          }
      }
       #endregion

   }

}
