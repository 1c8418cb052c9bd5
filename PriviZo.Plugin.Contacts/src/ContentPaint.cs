using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.CodeDom;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 该静态类包含内容绘制的相关函数和属性
    /// </summary>
    class ContentPaint
    {
    }
}
