using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace PriviZo.Plugin
{
    public partial class ContactViewEditor
    {
        /// <summary>
        /// Editing a collection opens this editor's own form.
        /// </summary>
        protected override CollectionForm CreateCollectionForm()
        {
            // The base editor asks for its form here, so all editing goes through
            // ContactViewEditorForm.
            return new ContactViewEditorForm(this);
        }

        private partial class ContactViewEditorForm
        {
          private void HookEvents(){
             listbox.SelectedIndexChanged += new EventHandler(this.Listbox_selectedIndexChanged);
             listbox.HandleCreated += new EventHandler(this.Listbox_handleCreated);
             addButton.Click += new EventHandler(this.AddButton_click);
             removeButton.Click += new EventHandler(this.RemoveButton_click);
             upButton.Click += new EventHandler(this.UpButton_click);
             downButton.Click += new EventHandler(this.DownButton_click);
             okButton.Click += new EventHandler(this.OKButton_click);
             cancelButton.Click += new EventHandler(this.CancelButton_click);
             propertyBrowser.PropertyValueChanged += new PropertyValueChangedEventHandler(this.PropertyGrid_propertyValueChanged);
             this.HelpButtonClicked += new CancelEventHandler(this.CollectionEditor_HelpButtonClicked);
             this.HelpRequested += new HelpEventHandler(this.Form_HelpRequested);
          }

          /// <summary>
          /// Loads the edited collection into the list; the originals are kept for Cancel.
          /// </summary>
          protected override void OnEditValueChanged(){
             // The list is reused each time the editor opens, so old originals are cleared rather
             // than kept.
             if (originalItems == null) originalItems = new ArrayList();
             originalItems.Clear();
             listbox.Items.Clear();
             // The site is set again on every load so the grid takes its services from the current
             // edit context.
             propertyBrowser.Site = new PropertyGridSite(Context, propertyBrowser);
             if (EditValue != null){
                // Selecting the first item below raises SelectedIndexChanged; while suspended,
                // UpdateEnabled returns early and runs once after the loop.
                SuspendEnabledUpdates();
                foreach (object item in Items){
                   listbox.Items.Add(new ListItem(editor, item));
                   originalItems.Add(item);
                }
                if (listbox.Items.Count > 0) listbox.SelectedIndex = 0;
                // This undoes SuspendEnabledUpdates directly and must stay paired with it, or
                // buttons stop updating.
                suspendEnabledCount--;
             }
             UpdateEnabled();
             AdjustListBoxItemHeight();
             // Before the list box has a handle this returns at once; Listbox_handleCreated
             // measures again later.
             UpdateItemWidths(null);
          }

          private void PerformAdd(){
             // The plain add button always creates the first creatable type.
             AddInstance(NewItemTypes[0]);
          }

          private void AddDownMenu_click(object sender, EventArgs e){
             AddInstance(((TypeMenuItem)sender).ItemType);
          }

          /// <summary>
          /// New items reach the collection only on OK; until then Cancel destroys them.
          /// </summary>
          private void AddInstance(Type type){
             try{
                object instance = CreateInstance(type);
                if (createdItems == null) createdItems = new ArrayList();
                createdItems.Add(instance);
                dirty = true;
                listbox.Items.Add(new ListItem(editor, instance));
                UpdateItemWidths(null);
                // Clearing first leaves only the new item selected when the list allows several
                // selections.
                listbox.ClearSelected();
                listbox.SelectedIndex = listbox.Items.Count - 1;
             }catch (Exception ex){
                DisplayError(ex);
             }
          }

          private void RemoveButton_click(object sender, EventArgs e){
             ListItem item = (ListItem)listbox.SelectedItem;
             int index = listbox.SelectedIndex;
             // With nothing selected, or with removal refused, the list stays as it is and is not
             // marked dirty.
             if (item == null || !CanRemoveInstance(item.Value)) return;
             dirty = true;
             // An item made in this session goes at once; an original one is destroyed on OK.
             if (createdItems != null && createdItems.Contains(item.Value)){
                DestroyInstance(item.Value);
                createdItems.Remove(item.Value);
             }else{
                if (removedItems == null) removedItems = new ArrayList();
                removedItems.Add(item.Value);
             }
             listbox.Items.RemoveAt(index);
             // Removing the last row selects the new last row; an emptied list gets -1, meaning no
             // selection.
             listbox.SelectedIndex = Math.Min(index, listbox.Items.Count - 1);
             UpdateItemWidths(null);
          }

          private void UpButton_click(object sender, EventArgs e){
             MoveSelected(-1);
          }

          private void DownButton_click(object sender, EventArgs e){
             MoveSelected(1);
          }

          private void MoveSelected(int step){
             int index = listbox.SelectedIndex, to = index + step;
             // Moves past either end are ignored, so Up and Down can stay enabled at the ends.
             if (index < 0 || to < 0 || to >= listbox.Items.Count) return;
             dirty = true;
             object item = listbox.Items[index];
             listbox.Items.RemoveAt(index);
             listbox.Items.Insert(to, item);
             listbox.SelectedIndex = to;
          }

          /// <summary>
          /// Writes the list back to the collection and destroys the items removed from it.
          /// </summary>
          private void OKButton_click(object sender, EventArgs e){
             try{
                if (dirty){
                   object[] items = new object[listbox.Items.Count];
                   // The collection is written once, in list order, so moves and removals take
                   // effect together.
                   for (int i = 0; i < items.Length; i++) items[i] = ((ListItem)listbox.Items[i]).Value;
                   Items = items;
                   if (removedItems != null){
                      // Removed originals are destroyed only after the new contents are written.
                      foreach (object item in removedItems) DestroyInstance(item);
                      removedItems.Clear();
                   }
                }
                // Created items now belong to the collection, so they are forgotten without being
                // destroyed.
                if (createdItems != null) createdItems.Clear();
                originalItems.Clear();
                listbox.Items.Clear();
                dirty = false;
             }catch (Exception ex){
                // Setting None keeps the form open after a failure, so the user can retry or
                // cancel.
                DialogResult = DialogResult.None;
                DisplayError(ex);
             }
          }

          /// <summary>
          /// Nothing reached the collection before OK, so only the items created here are undone.
          /// </summary>
          private void CancelButton_click(object sender, EventArgs e){
             editor.CancelChanges();
             if (createdItems != null){
                foreach (object item in createdItems) DestroyInstance(item);
                createdItems.Clear();
             }
             // Removed originals were never destroyed, so forgetting them is enough to restore
             // them.
             if (removedItems != null) removedItems.Clear();
             originalItems.Clear();
             listbox.Items.Clear();
             dirty = false;
          }

          private void PropertyGrid_propertyValueChanged(object sender, PropertyValueChangedEventArgs e){
             dirty = true;
             // The row text comes from the item's display text, which the edited property may
             // change.
             listbox.RefreshItem(listbox.SelectedIndex);
             UpdateItemWidths(null);
          }

          private void UpdateEnabled(){
             if (suspendEnabledCount > 0) return;
             ListItem item = (ListItem)listbox.SelectedItem;
             removeButton.Enabled = item != null;
             // Up and Down need a selection and at least two rows; moves beyond an end are ignored
             // in MoveSelected.
             upButton.Enabled = downButton.Enabled = item != null && listbox.Items.Count > 1;
             propertyBrowser.Enabled = item != null;
             if (item == null) propertyBrowser.SelectedObject = null;
             else if (IsImmutable) propertyBrowser.SelectedObject = new SelectionWrapper(CollectionType, CollectionItemType, listbox, listbox.SelectedItems);
             else propertyBrowser.SelectedObject = item.Value;
          }

          /// <summary>
          /// Widens the list's scroll extent to its widest item (item null) or to the given item.
          /// Widths can only be measured once the list box has its handle.
          /// </summary>
          private void UpdateItemWidths(ListItem item){
             if (!listbox.IsHandleCreated) return;
             // One item can only widen the extent; a full pass starts at 0 so the extent can
             // shrink.
             int max = item == null ? 0 : listbox.HorizontalExtent;
             foreach (object i in item == null ? (IEnumerable)listbox.Items : new object[]{item}){
                // For example, text 100 px wide with a 1 px border gives 104.
                max = Math.Max(max, TextRenderer.MeasureText(i.ToString(), listbox.Font).Width + SystemInformation.BorderSize.Width * 4);
             }
             listbox.HorizontalExtent = max;
          }

          private void AdjustListBoxItemHeight(){
             // For example, a font height of 13 with a 1 px border gives rows 15 px high.
             listbox.ItemHeight = Font.Height + SystemInformation.BorderSize.Width * 2;
          }
        }
    }
}
