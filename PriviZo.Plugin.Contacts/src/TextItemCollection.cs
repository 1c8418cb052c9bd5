/*
 * A list of TextItem objects reachable through typed members and through the non-generic IList and
 * ICollection interfaces. Every member forwards to one private List created in the constructor.
 * The typed indexer is read-only, while the IList indexer can also replace items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 表示一组 TextItem 对象。
    /// </summary>
    /// 
    public partial class TextItemCollection : System.Collections.IList, INotifyPropertyChanged
    {
        private List<TextItem> mTextItemList;

        public TextItemCollection()
        {
            // Created once, and every member reads this same list.
            mTextItemList = new List<TextItem>();
        }

        /// <summary>
        /// 确定某元素是否在 System.Collections.IList 中。
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Contains(TextItem item)
        {
            // TextItem defines no Equals of its own, so this finds only the same instance.
            return mTextItemList.Contains(item);
        }

        /// <summary>
        /// 确定 System.Collections.IList 中特定项的索引。
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int IndexOf(TextItem item)
        {
            // Returns -1 when the item is absent.
            return mTextItemList.IndexOf(item);
        }

        /// <summary>
        /// 获取实际包含在 TextItemCollection 中的元素数。
        /// </summary>
        public int Count
        {
            get
            {
                return mTextItemList.Count;
            }
        }

        /// <summary>
        /// 获取索引 index处的元素。
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public TextItem this[int index]
        {
            get
            {
                // An index outside 0 to Count - 1 throws ArgumentOutOfRangeException from the
                // list.
                return mTextItemList[index];
            }
        }

        #region INotifyPropertyChanged 成员

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region IList 成员

        /// <summary>
        /// IsFixedSize and IsReadOnly both report false, telling IList callers they may add, remove
        /// and replace items.
        /// </summary>
        bool System.Collections.IList.IsFixedSize
        {
            get { return false; }
        }

        bool System.Collections.IList.IsReadOnly
        {
            get { return false; }
        }

        object System.Collections.IList.this[int index]
        {
            get
            {
                return mTextItemList[index];
            }
            set
            {
                // The cast throws InvalidCastException when value is not a TextItem. A null value
                // passes the cast and is stored.
                mTextItemList[index] = (TextItem)value;
            }
        }

        #endregion

        #region ICollection 成员

        /// <summary>
        /// Reads the same list count as the public Count.
        /// </summary>
        int System.Collections.ICollection.Count
        {
            get { return mTextItemList.Count; }
        }

        bool System.Collections.ICollection.IsSynchronized
        {
            get { return false; }
        }

        object System.Collections.ICollection.SyncRoot
        {
            // SyncRoot is the collection itself, so locking on it locks this object.
            // IsSynchronized is false because the class does no locking of its own.
            get { return this; }
        }

        #endregion
    }
}
