namespace PriviZo.Plugin
{
    public partial class Dict
    {
        //已有的键换上新值，新的键追加到末尾，使每个键只出现一次
        private void SetKeyValue(string key, TypedValue value)
        {
            // Linear search, so each set costs time in proportion to the entries. Keys compare by
            // exact, case-sensitive equality.
            foreach (KeyValue kv in this)
            {
                if (kv.Key == key)
                {
                    kv.TValue = value;
                    return;
                }
            }
            KeyValue item = new KeyValue();
            item.Key = key;
            item.TValue = value;
            this.Add(item);
        }
    }
}
