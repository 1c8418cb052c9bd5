/*
 * Pairs a value of any type with a Type describing it; the type starts as string and both are set
 * through write-only properties.
 */
using System;

namespace PriviZo.Plugin
{
    //通过这个类，使属性列表的值拥有多态性（声明与实现类型可以不同）
    public class TypedValue
    {
        private Type vType = typeof(string);//TypedValue的实际类型
        private object value;//TypedValue所表示的值，可能为空

        //只写属性：设置TypedValue的类型
        public Type VType
        {
            set { vType = value; }
        }

        //只写属性：设置TypedValue的值
        public object Value
        {
            set { this.value = value; }
        }
    }
}
