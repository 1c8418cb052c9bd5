/*
 * Keeps a keyed list of contact view items, used both through typed members and through the
 * non-generic IList that designer collection editors call. Each item's Key must be non-empty and
 * unique. The typed Add gives a keyless item a default key built from its type name and a counter,
 * and checks a supplied key for duplicates. Once an item is accepted, DoAdd lets the owning
 * subclass attach it to a control, and the collection subscribes to the item's PropertyChanged so
 * later key edits are checked the same way. Remove, RemoveAt and Clear drop that subscription.
 * Insert and the index setters store items directly, without key checks, DoAdd or subscription.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 用来集中管理ContactKind ,TextViewChild的子项集合
    /// </summary>
    
    [EditorAttribute("PriviZo.Plugin.ContactViewEditor", typeof(System.Drawing.Design.UITypeEditor))]
    public class ContactCollectionBase<T> : System.Collections.IList where T:IContactViewItemBase
    {
        /// <summary>
        /// Holds the items in insertion order; every member reads and writes through this list.
        /// </summary>
        private List<T> list;

        public ContactCollectionBase()
        {
            list = new List<T>();
        }
        
        /// <summary>
        /// Only a change to Key is checked. The exception goes back to the code that set Key;
        /// TextViewChildInfo's setter catches it and puts the old key back.
        /// </summary>
        private void info_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Key")
            {
                string key =((T)sender).Key;
                if(String.IsNullOrEmpty(key))
                {
                    throw new Exception("Key不能为空!");
                }
                OnKeyChange(key);
            }
        }
        
        /// <summary>
        /// The item being checked is already in the list, so one match is the item itself. Only a
        /// second match means another item holds the same key. The comparison is ordinal and
        /// case-sensitive. Example: with keys "A" and "B", renaming "B" to "A" gives two matches,
        /// and the method throws.
        /// </summary>
        protected virtual void OnKeyChange(string key)
        {
            int i = 0;
            foreach (T a in this)
            {
                if (key==a.Key)
                {
                    i++;
                    if ( i > 1)
                    {
                        throw new Exception(""+key+"已存在!");
                    }
                }
            }
        }
        
        /// <summary>
        /// Example: with defaultName "TextViewChildInfo" and existing keys "TextViewChildInfo1" and
        /// "TextViewChildInfo3", the suffixes 1 and 3 give a maximum of 3, so the result is
        /// "TextViewChildInfo4".
        /// </summary>
        protected virtual void BuildDefaultName(ref string defaultName)
        {
            int maxInt = 0;
            int i;
            int s;
            foreach (T a in this)
            {
                if (!string.IsNullOrEmpty(a.Key))
                {
                    // IndexOf accepts the name anywhere in the key, but the suffix is always read
                    // from position defaultName.Length onward.
                    i = a.Key.IndexOf(defaultName);
                    if (i>=0 && a.Key.Length> defaultName.Length)
                    {
                        try
                        {
                            // Convert.ToInt32 throws on non-digit or too-large suffixes, and the
                            // empty catch skips those keys. A negative suffix never beats the
                            // starting value of 0.
                            s = Convert.ToInt32(a.Key.Substring(defaultName.Length));
                            if (s > maxInt)
                            {
                                maxInt = s;
                            }
                        }
                        catch
                        {                            
                        }
                    }
                }
            }
            // With no numbered keys the maximum stays 0, so the first default name ends in 1.
            maxInt++;
            defaultName = defaultName + maxInt.ToString();
        }
        /// <summary>
        /// Empty hook. Subclasses put the item into their owning control here. It runs after the
        /// key is settled and before the collection subscribes to the item.
        /// </summary>
        protected virtual void DoAdd(T item)
        {
        }
        #region IList 成员

        /// <summary>
        /// A null item, or one already in the list, is ignored without error.
        /// </summary>
        public void Add(T item)
        {
            if (item!=null && !list.Contains(item))
            {
                // The item joins the list before its key is checked so that OnKeyChange counts it
                // once as itself. Checking first would let an existing duplicate pass with a
                // single match.
                list.Add(item);
                if (string.IsNullOrEmpty(item.Key))
                {
                    // Example: a ContactPhotoView with no key becomes "ContactPhotoView1". The
                    // handler is not yet attached, so this assignment triggers no check.
                    string name = item.GetType().Name;
                    BuildDefaultName(ref name);
                    item.Key = name;
                }
                else
                {
                    try
                    {
                        this.OnKeyChange(item.Key); //不能调换顺序
                    }
                    catch
                    {
                        // A refused key leaves the item out.
                        list.Remove(item);
                        // Rethrowing keeps the original exception for the caller after the list is
                        // restored.
                        throw;
                    }
                }
                // Subscribing comes last, so a rejected item never carries the handler.
                DoAdd(item);
                item.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(info_PropertyChanged);
                
            }
        }

        public void Clear()
        {
            // Items that leave stop reporting their key changes here.
            foreach (T a in list) a.PropertyChanged -= info_PropertyChanged;
            list.Clear();
        }

        public bool Contains(T value)
        {
            return list.Contains(value);
        }

        public int IndexOf(T value)
        {
            return list.IndexOf(value);
        }

        /// <summary>
        /// Stores the item as is: no key check, no DoAdd and no subscription. A null value is
        /// accepted.
        /// </summary>
        public void Insert(int index, T info)
        {
            list.Insert(index, info);
        }

        public void Remove(T info)
        {
            // List.Remove returns false for an absent item, and then nothing is unsubscribed.
            if (list.Remove(info)) info.PropertyChanged -= info_PropertyChanged;
        }

        public void RemoveAt(int index)
        {
            // An out-of-range index throws here, before anything is unsubscribed or removed.
            list[index].PropertyChanged -= info_PropertyChanged;
            list.RemoveAt(index);
        }
        public int Count
        {
            get { return list.Count; }
        }

        public T this[int index]
        {
            get
            {
                return this.list[index];
            }
            set
            {
                // Replaces the slot without a key check or event wiring, and leaves the old item
                // subscribed.
                this.list[index] = value;
            }
        }

        /// <summary>
        /// Uses a case-sensitive comparison and returns the first match, or default(T) when no key
        /// matches.
        /// </summary>
        public T this[string key]
        {
            get
            {
                foreach (T a in this)
                {
                    if (string.Compare(key,a.Key,false)==0)
                    {
                        return a;
                    }
                }
                return default(T);
            }
        }

        /// <summary>
        /// Unlike the typed Add, this always overwrites the item's key with a fresh default name
        /// and does not call DoAdd. It returns the new index, or -1 for null or already present
        /// values.
        /// </summary>
        int IList.Add(object value)
        {
            T info=(T)value;
            if (value != null && !list.Contains(info))
            {
                string name = info.GetType().Name;
                BuildDefaultName(ref name);
                // The key is set before the item is listed or subscribed, so no duplicate check
                // runs. The counter still makes the name greater than any numbered key of the same
                // prefix.
                info.Key = name;
                this.list.Add(info);
                info.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(info_PropertyChanged);
                return this.list.Count - 1;
            }
            return -1;
        }

        void IList.Clear()
        {
            Clear();
        }

        bool IList.Contains(object value)
        {
            // Values of another type give false instead of an invalid cast.
            return (value is T) && list.Contains((T)value);
        }

        int IList.IndexOf(object value)
        {
            if (value is T)
            {
                return list.IndexOf((T)value);
            }
            return -1;
        }

        /// <summary>
        /// Values of another type are ignored silently.
        /// </summary>
        void IList.Insert(int index, object value)
        {
            if (value is T)
            {
                list.Insert(index, (T)value);
            }
        }

        bool IList.IsFixedSize
        {
            get { return false; }
        }

        bool IList.IsReadOnly
        {
            get { return false; }
        }

        void IList.Remove(object value)
        {
            if (value is T)
            {
                Remove((T)value);
            }
        }

        void IList.RemoveAt(int index)
        {
            RemoveAt(index);
        }

        object IList.this[int index]
        {
            get
            {
                return list[index];
            }
            set
            {
                // Values of another type leave the slot unchanged.
                if (value is T)
                {
                    list[index] = (T)value;
                }
            }
        }

        void System.Collections.ICollection.CopyTo(Array array, int index)
        {
            // An empty list copies nothing. Otherwise Array.Copy throws when the target is too
            // small or of an incompatible type.
            if (list.Count > 0)
            {
                Array.Copy(list.ToArray(), 0, array, index, list.Count);
            }
        }

        int System.Collections.ICollection.Count
        {
            get { return list.Count; }
        }

        bool System.Collections.ICollection.IsSynchronized
        {
            get { return false; }
        }

        object System.Collections.ICollection.SyncRoot
        {
            get { return this; }
        }

        IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }

        #endregion

        
    }
}
