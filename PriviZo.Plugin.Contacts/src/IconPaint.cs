using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 该静态类包含图标绘制的相关函数和属性
    /// </summary>
    class IconPaint
    {
    }
}
