/*
 * Exposes a Plist through the read-only Document property, which stays null until the class
 * assigns it.
 */
namespace PriviZo.Plugin
{
    //管理属性列表文档
    public class PlistManager
    {
        private const string ENTER = "\n";//换行符

        //只读属性：属性列表文档
        public Plist Document
        {
            get { return document; }
        }

        private Plist document = null;
    }
}
