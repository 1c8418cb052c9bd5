/*
 * Combines ContentAlignment flags into masks for one column or row, so code can test an alignment
 * with &. For example, MiddleRight & anyRight is non-zero, while MiddleCenter & anyRight is zero.
 */
using System.Drawing;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 一个静态类，该类包含了控件绘制的相关函数和值
    /// </summary>
    public class PaintHelper
    {
        public static ContentAlignment anyRight = ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight;
        public static ContentAlignment anyTop = ContentAlignment.TopLeft | ContentAlignment.TopCenter | ContentAlignment.TopRight;
        public static ContentAlignment anyBottom = ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight;
        public static ContentAlignment anyCenter = ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter;
        public static ContentAlignment anyMiddle = ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight;
    }
}
