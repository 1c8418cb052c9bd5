using PriviZo.Plugin;

namespace PriviZo.Plugin
{
    internal static class ConstClass
    {
        internal const string SmsDbFileName = "mmssms.db";
        internal const string SelThreadsSql = "Select _id from [threads]";
        internal const string SelSmsSql = "Select _id,thread_id,address,person,date,type,body from [sms] order by  thread_id asc";
        internal const string RemoPathName = "/data/data/com.android.providers.telephony/databases/mmssms.db";
        internal const string DelSmsSql = "delete from [sms] ";
        internal const string UpdateSmsSql = "UPDATE [SMS] SET body='{0}' WHERE _id={1}";
    }

    /// <summary>
    /// 手机短信类型
    /// </summary>
    public enum SmsType
    {
        /// <summary>
        /// 收信箱
        /// </summary>
        Receive = 1,
        /// <summary>
        /// 发信箱
        /// </summary>
        Sended = 2,
        /// <summary>
        /// 草稿箱
        /// </summary>
        Draft = 3,
        /// <summary>
        /// 发件箱
        /// </summary>
        OutBox = 4,
        /// <summary>
        /// 发送失败
        /// </summary>
        SendError = 5,
        /// <summary>
        /// 未知
        /// </summary>
        Unknown = 8
    }

    /// <summary>
    /// 状态
    /// </summary>
    public enum State
    {
        Unchanged,
        /// <summary>
        /// 增加
        /// </summary>
        Add,
        /// <summary>
        /// 删除
        /// </summary>
        Delete,
        /// <summary>
        /// 修改
        /// </summary>
        Edit
    }
 

    /// <summary>
    /// 搜索类型
    /// </summary>
    internal enum SearchType
    {
        All,
        Context,
        Number,
        Contact
    }
}
