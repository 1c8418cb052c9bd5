using System.Data.SQLite;
using System.Drawing.Imaging;

namespace PriviZo.Plugin
{
    /// <summary>
    /// 用于访问通讯录数据文件
    /// </summary>
    public class ContactsDB
    {
        #region const
        /// <summary>
        /// These MIME type strings must match the Android contacts provider's data-row types
        /// exactly, or rows will not be matched to their kind.
        /// </summary>
        private const string Mimetype_Phone = "vnd.android.cursor.item/phone_v2";
        private const string Mimetype_Email = "vnd.android.cursor.item/email_v2";
        private const string Mimetype_IM = "vnd.android.cursor.item/im";
        private const string Mimetype_Address = "vnd.android.cursor.item/postal-address_v2";
        private const string Mimetype_Organization = "vnd.android.cursor.item/organization";
        private const string Mimetype_GroupMembership = "vnd.android.cursor.item/group_membership";
        private const string Mimetype_NickName = "vnd.android.cursor.item/nickname";
        private const string Mimetype_Note = "vnd.android.cursor.item/note";
        private const string Mimetype_Website = "vnd.android.cursor.item/website";
        private const string Mimetype_ContactName = "vnd.android.cursor.item/name";
        private const string Mimetype_Photo = "vnd.android.cursor.item/photo";
        #endregion

        private ContactsProvider _provider;

        /// <summary>
        /// 通讯录位置
        /// </summary>
        public static readonly string ContDBFilePath;
        public static readonly string ContDBFilePathEx;
        /// <summary>
        /// These paths are static readonly with no initializer shown, so they stay null unless a
        /// static constructor sets them.
        /// </summary>
        public static readonly string ContDBFilePath20;

        /// <summary>
        /// 实例化ContactsDB实例
        /// </summary>
        /// <param name="provider">创建实例的联系人提供者</param>
        public ContactsDB(ContactsProvider provider)
        {
            // The provider that created this instance is stored here for later access.
            _provider = provider;
        }
    }
}
