/*
 * Dict is a list of KeyValue pairs, each joining a string key to a TypedValue, and its string
 * indexer only writes, handing the pair to SetKeyValue.
 */
using System.Collections.Generic;

namespace PriviZo.Plugin
{
    //对应于Dictionary
    public partial class Dict : List<KeyValue>
    {
        /// <summary>
        /// 按键设置对应的值
        /// </summary>
        public TypedValue this[string key]
        {
            // The indexer has no getter, so values are read by walking the KeyValue items.
            set { SetKeyValue(key, value); }
        }
    }

    //Key-Value键值对，属性列表中的每一个值都是由任意的TypedValue（声明的类型可以各不相同）组成
    public class KeyValue
    {
        private string key = string.Empty;//字典中某一个值的键，是字符串类型
        private TypedValue tValue;//字典中某一个值，它可由不同类型的值组成

        //字典中的键值对KeyValue，实际上一系列的KeyValue构成了可以通过唯一的键值访问值的字典。在这里我们称每一个KeyValue为键值对

        //属性：键
        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        //属性：TypedValue
        public TypedValue TValue
        {
            get { return tValue; }
            set { tValue = value; }
        }
    }
}
