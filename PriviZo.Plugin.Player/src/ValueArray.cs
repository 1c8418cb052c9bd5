/*
 * Turns a list into a plist array element by joining the ToString output of each item inside array
 * tags.
 */
using System.Collections.Generic;
using System.Text;

namespace PriviZo.Plugin
{
    //对应Array
    public class ValueArray<T> : List<T>
    {
        //转换为要求的字符串格式
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            foreach (T item in this)
            {
                sb.Append(item.ToString());
            }
            // Items are joined with no separator: strings "a" and "b" give <array>, a newline, ab,
            // then </array> and a newline.
            return "<array>" + Plist.ENTER + sb.ToString() + "</array>" + Plist.ENTER;
        }
    }
}
