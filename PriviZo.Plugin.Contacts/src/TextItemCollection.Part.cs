using System.Collections;

namespace PriviZo.Plugin
{
    public partial class TextItemCollection
    {
        #region IList 成员

        /// <summary>
        /// A value that is not a TextItem makes the cast throw, as the indexer does.
        /// </summary>
        int IList.Add(object value)
        {
            // The item is appended, so its index is the new Count minus one.
            mTextItemList.Add((TextItem)value);
            return mTextItemList.Count - 1;
        }

        void IList.Clear()
        {
            mTextItemList.Clear();
        }

        bool IList.Contains(object value)
        {
            // Anything that is not a TextItem, null included, is reported as absent instead of
            // throwing.
            return value is TextItem && mTextItemList.Contains((TextItem)value);
        }

        int IList.IndexOf(object value)
        {
            return value is TextItem ? mTextItemList.IndexOf((TextItem)value) : -1;
        }

        void IList.Insert(int index, object value)
        {
            // As in Add, a value of another type makes the cast throw.
            mTextItemList.Insert(index, (TextItem)value);
        }

        void IList.Remove(object value)
        {
            // A value that is not a TextItem is ignored, matching Contains and IndexOf.
            if (value is TextItem) mTextItemList.Remove((TextItem)value);
        }

        void IList.RemoveAt(int index)
        {
            mTextItemList.RemoveAt(index);
        }

        #endregion

        #region ICollection 成员

        void ICollection.CopyTo(System.Array array, int index)
        {
            ((ICollection)mTextItemList).CopyTo(array, index);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return mTextItemList.GetEnumerator();
        }

        #endregion
    }
}
