/*
 * Edits contact view collections at design time through a CollectionEditor subclass with its own
 * nested editor form. The form is built with its editor and creates its controls. It titles itself
 * with the item type name, hooks its events and sizes its list items. When more than one new item
 * type is available, the add button gets a split drop-down that lists one TypeMenuItem per type.
 * ListItem wraps each value for the list box and shows the editor's display text. SelectionWrapper
 * presents the selected ListItems to the property grid as one "Value" property, holding their
 * common value or null when they differ.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace PriviZo.Plugin
{
    public partial class ContactViewEditor : CollectionEditor
    {
        private ContactKindCollection contactKinds;
        public ContactViewEditor(Type type) : base(type)
        {
        }
        private ContactViewEditorForm editorForm;
        
        private partial class ContactViewEditorForm : CollectionEditor.CollectionForm{
        
          private const int PAINT_INDENT = 26;
          private const int PAINT_WIDTH = 20;
          private const int TEXT_INDENT = 1;
            
          private ContextMenuStrip addDownMenu;
          private System.Windows.Forms.TableLayoutPanel addRemoveTableLayoutPanel;
          private System.Windows.Forms.Button cancelButton;
          private ArrayList createdItems;
          private bool dirty;
          private System.Windows.Forms.Button downButton;
          private ContactViewEditor editor;
          /// <summary>
          /// Holds the natural log of 10, about 2.3026.
          /// </summary>
          private static readonly double LOG10 = Math.Log(10.0);
          private System.Windows.Forms.Label membersLabel;
          private System.Windows.Forms.Button okButton;
          private System.Windows.Forms.TableLayoutPanel okCancelTableLayoutPanel;
          private ArrayList originalItems;
          private System.Windows.Forms.TableLayoutPanel overArchingTableLayoutPanel;
          private System.Windows.Forms.Label propertiesLabel;
          private VsPropertyGrid propertyBrowser;

          private System.Windows.Forms.Button removeButton;
          private ArrayList removedItems;
          private int suspendEnabledCount;
          private System.Windows.Forms.Button upButton;

          /// <summary>
          /// InitializeComponent must come first, because the title, HookEvents and the add button
          /// setup use the controls it creates. Example title: "ContactKindView集合编辑器" for
          /// ContactKindView items.
          /// </summary>
          public ContactViewEditorForm(ContactViewEditor editor) : base(editor){
             this.editor = editor;
             InitializeComponent();
             Text = "" + CollectionItemType.Name + "集合编辑器";
             HookEvents();
             Type[] newTypes = NewItemTypes;
             // With a single item type, the add button stays a plain button and gets no menu.
             if (newTypes.Length > 1)
             {
                 EventHandler et = new EventHandler(this.AddDownMenu_click);
                 // Split mode draws the arrow and opens the ContextMenuStrip attached on the next
                 // lines.
                 this.addButton.ShowSplit = true;

                 addDownMenu = new ContextMenuStrip();
                 this.addButton.ContextMenuStrip = addDownMenu;

                 for (int i = 0; i < newTypes.Length; i++)
                 {
                     // Every item shares handler et. The handler can read the chosen Type back
                     // from the sender's ItemType.
                     addDownMenu.Items.Add(new TypeMenuItem(newTypes[i], et));
                 }
             }
             AdjustListBoxItemHeight();
          }
          
          private void AddButton_click(object sender, System.EventArgs e){
             PerformAdd();
          }

          /// <summary>
          /// Hides the protected CollectionForm.DestroyInstance behind an internal method, so code
          /// outside the form's hierarchy in this assembly can call it.
          /// </summary>
          internal new void DestroyInstance(object instance){
             base.DestroyInstance(instance);
          }
	      
          /// <summary>
          /// Cancels the help button click.
          /// </summary>
          private void CollectionEditor_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e){
             // Cancelling stops the default help-button handling. Help goes through HelpRequested
             // to the editor instead.
             e.Cancel = true;
          }
	      
          /// <summary>
          /// Redirects help events to the editor.
          /// </summary>
          private void Form_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs e){
             // An instance of the outer editor can call its protected ShowHelp from this nested
             // class.
             editor.ShowHelp();
          }
	            
          private void Listbox_handleCreated(object sender, System.EventArgs e){
             //Update the listbox column width
             UpdateItemWidths(null);
          }
	      
          /// <summary>
          /// Handles the selected value changing by updating the enabled state.
          /// </summary>
          private void Listbox_selectedIndexChanged(object sender, System.EventArgs e){
             UpdateEnabled();
          }

          /// <summary>
          /// Item height follows the font, so it is recomputed whenever the font changes.
          /// </summary>
          protected override void OnFontChanged(EventArgs e){
             base.OnFontChanged(e);
             AdjustListBoxItemHeight();
          }

          private void SuspendEnabledUpdates(){
             // Calls nest, and each one raises the count by one.
             suspendEnabledCount++;
          }

          private bool IsImmutable{
             get{
                return false;
             }
          }

          /// <summary>
          /// Wraps one collection value so the list box shows the editor's text for it rather than
          /// the value's own ToString.
          /// </summary>
          private class ListItem{
             // What the UI type editor should be for this item, or null if we
             // we haven't tried to resolve it yet.
             //
             private ContactViewEditor parentCollectionEditor;
             private object uiTypeEditor;
             private object value;

             public ListItem(ContactViewEditor parentCollectionEditor, object value){
                this.value = value;
                this.parentCollectionEditor = parentCollectionEditor;
             }

             /// <summary>
             /// Always null here.
             /// </summary>
             public UITypeEditor Editor{
                get{
                   return null;
                }
             }

             public object Value{
                get{
                   return value;
                }
             }

             /// <summary>
             /// The list box shows the editor's display text of the value.
             /// </summary>
             public override string ToString(){
                return parentCollectionEditor.GetDisplayText(value);
             }
          }

          /// <summary>
          /// Acts as both the object and its only property, so the property grid shows a single
          /// "Value" row for a whole selection, filed under the item type's name as its category.
          /// </summary>
          private class SelectionWrapper : PropertyDescriptor, ICustomTypeDescriptor{
             private ICollection collection;
             private Type collectionItemType;
             private Type collectionType;
             private Control control;
             private PropertyDescriptorCollection properties;
             private object value;

             public SelectionWrapper(Type collectionType, Type collectionItemType, Control control, ICollection collection) : base("Value", new Attribute[]{new CategoryAttribute(collectionItemType.Name)}){
                this.collectionType = collectionType;
                this.collectionItemType = collectionItemType;
                this.control = control;
                this.collection = collection;
                properties = new PropertyDescriptorCollection(new PropertyDescriptor[]{this});
               
                // Copy the value from the first element in the selection into
                // our value, and check all the other elements for equality.
                // If an element is different than the last, set value to null.
                //
                value = this;
                foreach(ListItem item in collection){
                   if (value == this){
                      value = item.Value;
                   }else{
                      object newValue = item.Value;
                      if (value != null){
                         if (newValue == null){
                            value = null;
                            break;
                         }else if (value.Equals(newValue)){
                            continue;
                         }else{
                            value = null;
                            break;
                         }
                      }else if (newValue != null){
                         value = null;
                         break;
                      }
                   }
                }
             }

             public override bool CanResetValue(object component){
                return false;
             }

             public override object GetValue(object component){
                return value;
             }

             public override void ResetValue(object component){
             }

             public override bool ShouldSerializeValue(object component){
                return false;
             }

             /// <summary>
             /// Keeps the value set in the grid and redraws the list that shows the selection.
             /// </summary>
             public override void SetValue(object component, object value){
                // OnValueChanged calls the handlers registered on this descriptor through
                // AddValueChanged.
                this.value = value;
                control.Invalidate();
                OnValueChanged(component, EventArgs.Empty);
             }

             AttributeCollection ICustomTypeDescriptor.GetAttributes(){
                // The grid sees the attributes of the item type, so it treats the wrapper like one
                // item.
                return TypeDescriptor.GetAttributes(collectionItemType);
             }

             string ICustomTypeDescriptor.GetClassName(){
                return collectionItemType.Name;
             }

             string ICustomTypeDescriptor.GetComponentName(){
                return null;
             }

             TypeConverter ICustomTypeDescriptor.GetConverter(){
                return null;
             }

             EventDescriptor ICustomTypeDescriptor.GetDefaultEvent(){
                return null;
             }

             PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty(){
                // The only property, Value, is also the default one.
                return this;
             }

             object ICustomTypeDescriptor.GetEditor(Type editorBaseType){
                return null;
             }

             EventDescriptorCollection ICustomTypeDescriptor.GetEvents(){
                return EventDescriptorCollection.Empty;
             }

             EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes){
                return EventDescriptorCollection.Empty;
             }

             PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(){
                // The same single-property collection is returned for any attribute filter.
                return properties;
             }

             PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes){
                return properties;
             }

             object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd){
                // The grid passes the wrapper itself as the component to GetValue and SetValue,
                // which ignore that argument.
                return this;
             }

             public override Type ComponentType{
                get{
                   return collectionType;
                }
             }

             public override bool IsReadOnly{
                get{
                   return false;
                }
             }

             public override Type PropertyType{
                get{
                   return collectionItemType;
                }
             }
          }

          /// <summary>
          /// A menu entry titled with a type's name that carries the Type itself, so the click
          /// handler knows which type to create.
          /// </summary>
          private class TypeMenuItem : ToolStripMenuItem
          {
              private Type itemType;

              public TypeMenuItem(Type itemType,EventHandler handler)
                  : base(itemType.Name, null, handler)
              {
                  this.itemType = itemType;
              }
              public Type ItemType
              {
                  get
                  {
                      return itemType;
                  }
              }
          }
	    }

    }
}
