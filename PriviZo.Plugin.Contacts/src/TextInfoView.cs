/*
 * Lays out the text boxes of its TextViewChildInfo children in rows. Children join through Childs,
 * whose DoAdd puts each child's text box into Controls. OnControlAdded then wires that box's
 * Validated and ValueChanged events. OnLayout places each box by its RowIndex and sizes the view
 * to hold every row.
 */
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
      private TextViewChildCollection childs;
      private int textHeight;
      private int rowCount;
      private bool isSetDefaut;

      public TextInfoView()
      {
          childs = new TextViewChildCollection(this);
      }
      
       #region Event Handler

      private void textBox_Validated(object sender, EventArgs e)
      {
          DoValidated(sender, e);
      }

      private void textBox_ValueChanged(object sender, EventArgs e)
      {
          // Any edit in any child box marks the whole view as changed.
          IsValueChanged = true;
      }

      /// <summary>
      /// Text boxes join the view through TextViewChildCollection.DoAdd and are wired here.
      /// </summary>
      protected override void OnControlAdded(ControlEventArgs e)
      {
          base.OnControlAdded(e);
          // The cast assumes every added control is a ContactTextBox; any other control throws
          // InvalidCastException here.
          ContactTextBox box = (ContactTextBox)e.Control;
          box.Validated += this.textBox_Validated;
          box.ValueChanged += this.textBox_ValueChanged;
      }

       #endregion
      
       #region OnLayout

      /// <summary>
      /// Each child's text box sits on the row its RowIndex names; the view grows to hold every row.
      /// </summary>
      protected override void OnLayout(LayoutEventArgs levent)
      {
          base.OnLayout(levent);
          rowCount = 0;
          foreach (TextViewChildInfo child in childs)
          {
              child.TextBox.Visible = child.Visible;
              // Centres the box vertically in its row. Example with a row height of 28: a 20-high
              // box on row 2 gets Top 56 + 4 = 60.
              child.TextBox.Top = child.RowIndex * RowHeight + (RowHeight - child.TextBox.Height) / 2;
              // The row count is one past the highest RowIndex, so unused rows in between still
              // take space.
              rowCount = Math.Max(rowCount, child.RowIndex + 1);
          }
          // Max keeps at least one row of height when there are no children.
          Size = new System.Drawing.Size(Size.Width, Math.Max(1, rowCount) * RowHeight);
      }
       #endregion
      
       #region Property

      [Category("ContactInfoView"), Description("TextBox 行数。")]
      public int RowCount
      {
          get { return rowCount; }
      }    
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
