/*
 * Represents a whole property list document with a version and one TypedValue root, plus the XML
 * and DOCTYPE header text and a shared newline constant.
 */
using System;

namespace PriviZo.Plugin
{
    //表示整个属性列表文件
    public class Plist
    {
        private const string XmlHeader = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";//xml头部
        private const string DocHeader = "<!DOCTYPE plist PUBLIC \"-//Apple Computer//DTD PLIST 1.0//EN\" \"http://www.apple.com/DTDs/PropertyList-1.0.dtd\">";//文档头部

        private string version = string.Empty;//属性列表版本

        /// <summary>
        /// Public static so other types, such as ValueArray, use the same newline.
        /// </summary>
        public static readonly string ENTER = "\n";//换行符

        private TypedValue propertyBody;//文档的根元素，plist只有一个根元素

        //只写属性，设置属性列表版本
        public string Version
        {
            set { version = value; }
        }

        //只写属性，设置文档的根元素
        public TypedValue PropertyBody
        {
            set { propertyBody = value; }
        }
    }
}
