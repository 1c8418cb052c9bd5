namespace PriviZo.Plugin
{
    /// <summary>
    /// 媒体文件类，指媒体服务支持的媒体文件类型，有铃声接口、提醒接口、日程接口等
    /// </summary>
    public enum MediaFileKind
    {
        /// <summary>
        /// Values are single bits so kinds combine with |; Null is the empty set, and All ORs all
        /// eight bits (255), so any new kind needs a fresh power of two and adding to All.
        /// </summary>
        Null = 0,
        /// <summary>
        /// 铃声
        /// </summary>
        Ring = 1,
        /// <summary>
        /// 提醒
        /// </summary>
        Notif = 2,
        /// <summary>
        /// 闹钟
        /// </summary>
        Alarm = 4,
        /// <summary>
        /// 邮件
        /// </summary>
        Mail = 8,
        /// <summary>
        /// 日程
        /// </summary>
        Calendar = 16,
        /// <summary>
        /// 提醒
        /// </summary>
        Reminder = 32,
        /// <summary>
        /// 飞信
        /// </summary>
        Fetion = 64,
        /// <summary>
        /// 音乐
        /// </summary>
        Music = 128,
        /// <summary>
        /// 全部
        /// </summary>
        All = MediaFileKind.Ring | MediaFileKind.Notif | MediaFileKind.Alarm | MediaFileKind.Music | MediaFileKind.Mail | MediaFileKind.Calendar | MediaFileKind.Reminder | MediaFileKind.Fetion

    }
    /// <summary>
    /// Plain sequential values, not flags, so exactly one operation applies at a time; Add is 0,
    /// the default of an unset Operation.
    /// </summary>
    public enum Operation
    {
        /// <summary>
        /// 增加
        /// </summary>
        Add = 0x00,    

        /// <summary>

        /// 删除

        /// </summary>

        Delete = 0x01, 

        /// <summary>

        /// 修改

        /// </summary>

        Update = 0x02, 

        

    };
}
