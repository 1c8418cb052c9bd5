/*
 * An empty class whose private constructor stops code outside it from creating instances.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 该静态类包含转换的相关函数和属性
    /// </summary>
    public class TextFormatConverter
    {
        private TextFormatConverter()
        {
        }
    }
}
